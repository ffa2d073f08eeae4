using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// Tree tab of the L connection inner corner, inner sheathing.
    /// </summary>
    public class LInnerCornerInnerTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public LInnerCornerInnerTabProvider() : base("PartConnectionSettingsTab", FramingLocalizationUtils.GetString("globalCaptionInnerInnerSheating", "Inner Corner, Inner Sheathing"),
            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\", "LConnectionTree_Tab2")
        {
        }
    }
}
