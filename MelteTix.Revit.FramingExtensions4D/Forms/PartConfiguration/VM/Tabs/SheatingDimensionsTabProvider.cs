using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// Tree tab of the sheathing dimensions.
    /// </summary>
    public class SheatingDimensionsTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public SheatingDimensionsTabProvider() : base("SheathingDimensionsTab", FramingLocalizationUtils.GetString("globalCaptionSheatingDimensions", "Sheathing Dimensions"),
            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\", "SheathingDimensionsTree_Tab1")
        {
        }
    }
}
