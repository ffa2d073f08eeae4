namespace MelteTix.CommonControls.Services
{
    /// <summary>
    /// Reads the active location of the configuration files of a repository directory.
    /// </summary>
    public class ConfigurePathsController
    {
        private string _directoryPath;

        public static ConfigurePathsController Create() => new();

        public ConfigurePathsController SetDirectoryPath(string directoryPath)
        {
            _directoryPath = directoryPath;
            return this;
        }

        public string GetActiveLocation()
        {
            return new LocationsSettingsProvider(_directoryPath, null).Load().ActiveLocation;
        }
    }
}
