using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// Tree tab of the L connection outer corner, inner sheathing.
    /// </summary>
    public class LOutterCornerInnerTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public LOutterCornerInnerTabProvider() : base("PartConnectionSettingsTab", FramingLocalizationUtils.GetString("globalCaptionOuterInnerSheating", "Outer Corner, Inner Sheathing"),
            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\", "LConnectionTree_Tab1")
        {
        }
    }
}
