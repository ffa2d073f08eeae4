using System.Windows;
using MelteTix.CommonControls.Services;

namespace MelteTix.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Lists the locations of the settings; OK makes the selected one active.
    /// </summary>
    public partial class ConfigurePathsWindow : Window
    {
        private readonly LocationsSettings _settings;

        public ConfigurePathsWindow(LocationsSettings settings)
        {
            _settings = settings;
            InitializeComponent();
            LocationsListBox.ItemsSource = _settings.Configs;
            LocationsListBox.SelectedItem = _settings.ActiveLocation;
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            var location = NewLocationTextBox.Text.Trim();
            if (location.Length == 0 || _settings.Configs.Contains(location))
                return;
            _settings.Configs.Add(location);
            LocationsListBox.Items.Refresh();
            LocationsListBox.SelectedItem = location;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            if (LocationsListBox.SelectedItem is not string location)
                return;
            _settings.ActiveLocation = location;
            DialogResult = true;
        }
    }
}
