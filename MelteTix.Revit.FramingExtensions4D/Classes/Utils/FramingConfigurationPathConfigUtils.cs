using MelteTix.Common.DTO;
using MelteTix.Utilities;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Where framing configurations are kept, as stored in the configuration store.
    /// </summary>
    public static class FramingConfigurationPathConfigUtils
    {
        private const string FramingPathKey = "PelreLiaRevitBidExtentionsF51.FramingConfigurationsPath";
        private const string ChosenPathKey = "PelreLiaRevitBidExtentionsF51.SpecialFolderForUserSpecificFiles.Window";

        /// <summary>
        /// The stored framing path; its GetPath() is null while nothing is stored.
        /// </summary>
        public static PathSettings GetPathSettingsOld()
        {
            return new PathSettings(AppDomainUtils.ConfigAppDomain.GetValue(FramingPathKey, null));
        }

        public static void SetPath(PathSettings settings, string value)
        {
            settings.SetPath(value);
            AppDomainUtils.ConfigAppDomain.SetValue(FramingPathKey, value);
        }

        /// <summary>
        /// The location chosen in the locations dialog, else the stored framing path.
        /// </summary>
        public static string GetPathSettings()
        {
            return AppDomainUtils.ConfigAppDomain.GetValue(ChosenPathKey, GetPathSettingsOld().GetPath());
        }
    }
}
