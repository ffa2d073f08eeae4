using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// Tree tab of the free start connection of sheathing.
    /// </summary>
    public class FreeEndStartTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public FreeEndStartTabProvider() : base("PartConnectionSettingsTab", FramingLocalizationUtils.GetString("globalCaptionFreeEndStartConnectionSheathing", "Free End Start"),
            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer-Inner\\", "EndConnectionTree_Tab3")
        {
        }
    }
}
