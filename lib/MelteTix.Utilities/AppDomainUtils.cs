using System.IO;

namespace MelteTix.Utilities
{
    public static class AppDomainUtils
    {
        /// <summary>
        /// String settings kept in the current AppDomain's data, which the add-ins of one Revit process share.
        /// </summary>
        public static class ConfigAppDomain
        {
            public static string GetValue(string key, string defaultValue)
            {
                return AppDomain.CurrentDomain.GetData(key) as string ?? defaultValue;
            }

            public static void SetValue(string key, string value)
            {
                AppDomain.CurrentDomain.SetData(key, value);
            }

            /// <summary>
            /// The wood framing CLT and smart documentation products keep their settings in their own sub-product folder.
            /// </summary>
            public static bool IsWoodFramingCltOrSmartDocumentation()
            {
                return !string.IsNullOrEmpty(GetValue("ApplicationData_SubProductF51CLT", ""));
            }

            /// <summary>
            /// The component library folder of the unit system in use (Metric or Imperial).
            /// </summary>
            public static string GetComponentLibaryPathToMetricOrImperial()
            {
                var libraryPath = GetValue("ComponentLibraryPath", Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(), "Component Library"));
                return Path.Combine(libraryPath, GetValue("ComponentLibraryUnits", "Metric"));
            }
        }

        /// <summary>
        /// Folders of the tool under the user's application data folder.
        /// </summary>
        public static class ApplicationData
        {
            public enum FileExistsAction
            {
                ReturnPath,
            }

            public static string GetToolNameFolderName()
            {
                return ConfigAppDomain.GetValue("ApplicationData_ToolFolderName", "MelteTix");
            }

            public static string GetApplicationDataAndToolFolder()
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GetToolNameFolderName());
            }

            /// <summary>
            /// The path of the named folder inside the folder given; with ReturnPath an existing folder's path is returned as it is.
            /// </summary>
            public static string GetFolderNameInFolder(string name, string folder, FileExistsAction action)
            {
                return Path.Combine(folder, name);
            }
        }
    }
}
