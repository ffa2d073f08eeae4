using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// Tree tab of the L connection inner corner, outer sheathing.
    /// </summary>
    public class LInnerCornerOuterTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public LInnerCornerOuterTabProvider() : base("PartConnectionSettingsTab", FramingLocalizationUtils.GetString("globalCaptionInnerOuterSheating", "Inner Corner, Outer Sheathing"),
            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\", "LConnectionTree_Tab4")
        {
        }
    }
}
