using MelteTix.CommonControls.Services;

namespace MelteTix.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Shows the dialog that picks where configuration files are kept.
    /// </summary>
    public class ConfigurePathsShower
    {
        private string _title;
        private string _header;
        private string _repositoryDirectory;
        private string _initialPersonalPath;

        public ConfigurePathsShower SetTitle(string title)
        {
            _title = title;
            return this;
        }

        public ConfigurePathsShower SetMainOuterGroupBoxHeader(string header)
        {
            _header = header;
            return this;
        }

        public ConfigurePathsShower SetRepositoryDirectory(string repositoryDirectory)
        {
            _repositoryDirectory = repositoryDirectory;
            return this;
        }

        public ConfigurePathsShower SetInitialPersonalPath(string initialPersonalPath)
        {
            _initialPersonalPath = initialPersonalPath;
            return this;
        }

        public LocationsSettingsProvider CreateDockSettingsProvider()
        {
            return new LocationsSettingsProvider(_repositoryDirectory, _initialPersonalPath);
        }

        /// <summary>
        /// True when the user confirmed a location, which is then stored as the active one.
        /// </summary>
        public bool ShowDialog()
        {
            var provider = CreateDockSettingsProvider();
            var settings = provider.Load();
            var window = new ConfigurePathsWindow(settings) { Title = _title };
            window.MainOuterGroupBox.Header = _header;
            if (window.ShowDialog() != true)
                return false;
            provider.Save(settings);
            return true;
        }
    }
}
