using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    /// <summary>
    /// Tree tab of the T connection settings.
    /// </summary>
    public class ConnectionTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public ConnectionTabProvider() : base("PartConnectionSettingsTab", FramingLocalizationUtils.GetString("globalCaptionTConnection", "T Connection"),
            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\", "TConnectionTree_Tab1")
        {
        }
    }
}
