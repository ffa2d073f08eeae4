/*
 * Works out and creates the folders where the framing tools keep their settings and configuration
 * files, and shows the dialog that lets the user choose a repository location. A fixed base folder
 * comes from GetPathToCommonToolFolderNotChanging. GetFramingToolsMainToolFolder then picks the
 * working root from the truss flag, a stored path setting and the CLT/smart-documentation product
 * check. All configuration subfolder paths are built under that root. Several methods read or
 * write process-wide values in AppDomainUtils.ConfigAppDomain.
 */
using MelteTix.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using MelteTix.CommonControls.Services;
using MelteTix.Common.DTO;
using MelteTix.Utilities;
using Ac.Mui;
using System;
using System.IO;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {

        public static bool CreateDefaultConfigurationFilesLocationUserSettingsPathXml(string configDirectoryPath = null)
        {
            // When the caller passes null, the repository directory comes from the app-domain
            // config value, or an empty string if that value is absent.
            configDirectoryPath = configDirectoryPath ?? AppDomainUtils.ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsF51.SpecialFolderForUserSpecificFiles", string.Empty);

            var personalPath = GetPathToCommonToolFolderNotChanging();
            var settingsConfigurator = new ConfigurePathsShower().SetRepositoryDirectory(configDirectoryPath)
                                                                 .SetInitialPersonalPath(personalPath);

            // Returns true only when the provider loads at least one configuration.
            return settingsConfigurator.CreateDockSettingsProvider().Load().Configs.Count > 0;
        }

        public static bool ConfigurePath(string formTitle, string formSubtitle = null, string configDirectoryPath = null)
        {
            configDirectoryPath = configDirectoryPath ?? AppDomainUtils.ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsF51.SpecialFolderForUserSpecificFiles", string.Empty);
            var personalPath = GetPathToCommonToolFolderNotChanging();
            var result = new ConfigurePathsShower().SetTitle(formTitle)
                                            .SetMainOuterGroupBoxHeader(formSubtitle ?? Localization.GetString("labelSelectWhereToStoreFramingConfigFiles"))
                                            .SetRepositoryDirectory(configDirectoryPath)
                                            .SetInitialPersonalPath(personalPath)
                                            .ShowDialog();

            // The chosen location is stored only after the dialog is confirmed, and the method
            // still returns the dialog result either way.
            if (result)
            {
                var activeLocation = ConfigurePathsController.Create().SetDirectoryPath(configDirectoryPath).GetActiveLocation();
                // If the active location does not exist, the stored value is left unchanged.
                // Otherwise the ".Window" key gets the active location plus "Tool Settings".
                if (InputOutputUtilities.DirectoryExists(activeLocation))
                {
                    string newValue = Path.Combine(activeLocation, "Tool Settings");
                    AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsF51.SpecialFolderForUserSpecificFiles.Window", newValue);
                }
            }

            return result;
        }

        public static string GetPathToCommonToolFolderNotChanging()
        {
            string pathToCommonSettingsFolder;
            // In truss mode the application-data tool folder is used directly. Otherwise the path
            // is nested as ApplicationData, then the tool folder name, then the common settings
            // folder name.
            if (GLOBAL_PARAMETERS.IsTruss)
            {
                pathToCommonSettingsFolder = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
            }
            else
            {
                var pathToToolMainFolder = AppDomainUtils.ApplicationData.GetFolderNameInFolder(AppDomainUtils.ApplicationData.GetToolNameFolderName(), Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppDomainUtils.ApplicationData.FileExistsAction.ReturnPath);
                pathToCommonSettingsFolder = AppDomainUtils.ApplicationData.GetFolderNameInFolder(GLOBAL_STATE.CommonSettingFolderName, pathToToolMainFolder, AppDomainUtils.ApplicationData.FileExistsAction.ReturnPath);
            }

            // The folder is created if missing, so callers get an existing directory unless
            // creation throws, in which case the exception propagates.
            if (!Directory.Exists(pathToCommonSettingsFolder))
            {
                Directory.CreateDirectory(pathToCommonSettingsFolder);
            }
            return pathToCommonSettingsFolder;
        }

        public static string GetFramingToolsMainToolFolder()
        {
            // Truss mode ignores the stored path setting and only appends the CLT sub-product
            // folder when that product check passes.
            if (GLOBAL_PARAMETERS.IsTruss)
            {
                var settingFolder = GetPathToCommonToolFolderNotChanging();
                if (AppDomainUtils.ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                {
                    settingFolder = Path.Combine(settingFolder, AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductF51CLT", ""));
                }
                return settingFolder;
            }


            var path = FramingConfigurationPathConfigUtils.GetPathSettingsOld();
            var value = path.GetPath();

            // With no stored path, the fixed folder is used and saved, so later calls read the
            // same value back.
            if (value == null)
            {
                value = GetPathToCommonToolFolderNotChanging();
                FramingConfigurationPathConfigUtils.SetPath(path, value);
            }
             
            if (AppDomainUtils.ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                value = FramingConfigurationPathConfigUtils.GetPathSettings();
                value = Path.Combine(value, AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductF51CLT", ""));
            }
            
            return value;
        }

        public static string GetPathToFramingConfigurations()
        {
            // For example, with main root R this gives R/Framing Configurations/CONF_PREFIX.
            return Path.Combine(GetPathToFramingConfigurationsMainFolder(), GLOBAL_PARAMETERS.CONF_PREFIX);
        }
        private static string GetPathToFramingConfigurationsMainFolder()
        {
            return Path.Combine(GetPathToCommonToolFolder(), "Framing Configurations");
        }
        
        public static string GetPathToShopDrawingConfigurationsMainFolder()
        {
            // The configurations sit one level below a second folder that has the same name.
            return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Shop Drawing Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
        }

        public static string GetPathToFrameDimensioningConfigurationsMainFolder()
        {
            return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Dimensioning Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
        }

        /// <summary>
        /// CreateDirectory does nothing for an existing folder. Any failure yields an empty string
        /// rather than an exception, so callers must check for it.
        /// </summary>
        public static string GetOrCreatePathToSelectionFiltersConfigurations()
        {
            var configPath = Path.Combine(GetPathToCommonToolFolder(), "Selection Filters Configurations");
            try
            {
                Directory.CreateDirectory(configPath);
            }
            catch (Exception)
            {
                configPath = string.Empty;
            }
            return configPath;
        }

        /// <summary>
        /// Same result as GetFramingToolsMainToolFolder, including its side effect of saving a
        /// path.
        /// </summary>
        public static string GetPathToCommonToolFolder()
        {
            return GetFramingToolsMainToolFolder();
        }

        public static void DeleteDefaultFramingConfigurationsFolder()
        {
            try
            {
                // Resolving the path first creates the folder if it is missing. It then deletes
                // that folder recursively. Every failure is silently ignored.
                Directory.Delete(GetPathToCommonToolFolderNotChanging(), true);
            }
            catch (Exception) { }
        }
    }
}
