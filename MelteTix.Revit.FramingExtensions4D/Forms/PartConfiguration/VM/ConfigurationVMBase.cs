using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using System.ComponentModel;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// A configuration whose tree follows its visibility settings: VisibilityChanged is raised whenever one of
    /// its visibility flags changes.
    /// </summary>
    public abstract class ConfigurationVMBase : NotifyPropertyChangedBase
    {
        private ConfigurationVisibilitySettings _visibilitySettings;

        protected ConfigurationVMBase()
        {
            VisibilitySettings = new ConfigurationVisibilitySettings();
        }

        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

        public ConfigurationVisibilitySettings VisibilitySettings
        {
            get => _visibilitySettings;
            set
            {
                if (_visibilitySettings != null)
                    _visibilitySettings.PropertyChanged -= OnVisibilityFlagChanged;
                SetField(ref _visibilitySettings, value);
                _visibilitySettings.PropertyChanged += OnVisibilityFlagChanged;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(_visibilitySettings));
            }
        }

        private void OnVisibilityFlagChanged(object sender, PropertyChangedEventArgs e)
        {
            VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(_visibilitySettings));
            OnPropertyChanged(nameof(VisibilitySettings));
        }
    }
}
