using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// Tree tab of the split settings of a part.
    /// </summary>
    public class SplitSettingsTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public SplitSettingsTabProvider() : base("SplitSettingsTab", FramingLocalizationUtils.GetString("globalCaptionSplitSettings", "Split Settings"),
            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\", "Split_Tab1")
        {
        }
    }
}
