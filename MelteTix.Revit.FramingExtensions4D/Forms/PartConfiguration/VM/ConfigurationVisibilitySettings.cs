using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Which nodes and tabs of a configuration tree are shown; all are shown at first.
    /// </summary>
    public class ConfigurationVisibilitySettings : NotifyPropertyChangedBase
    {
        private bool _isSheathingDimensionsVisible = true, _isSheathingLayoutVisible = true, _isDivisionProfileVisible = true,
            _isMarkSettingsVisible = true, _isOpeningVisible = true, _isLConnectionVisible = true, _isLConnectionOuterCornerVisible = true,
            _isLConnectionInnerCornerVisible = true, _isVConnectionVisible = true, _isVConnectionOuterCornerVisible = true,
            _isVConnectionInnerCornerVisible = true, _isTConnectionVisible = true, _isEndConnectionVisible = true,
            _isStartEndConnectionVisible = true, _isFreeStartConnectionVisible = true, _isFreeEndConnectionVisible = true,
            _isInnerSheathingVisible = true, _isOuterSheathingVisible = true;

        public bool IsSheathingDimensionsVisible { get => _isSheathingDimensionsVisible; set => SetField(ref _isSheathingDimensionsVisible, value); }
        public bool IsSheathingLayoutVisible { get => _isSheathingLayoutVisible; set => SetField(ref _isSheathingLayoutVisible, value); }
        public bool IsDivisionProfileVisible { get => _isDivisionProfileVisible; set => SetField(ref _isDivisionProfileVisible, value); }
        public bool IsMarkSettingsVisible { get => _isMarkSettingsVisible; set => SetField(ref _isMarkSettingsVisible, value); }
        public bool IsOpeningVisible { get => _isOpeningVisible; set => SetField(ref _isOpeningVisible, value); }
        public bool IsLConnectionVisible { get => _isLConnectionVisible; set => SetField(ref _isLConnectionVisible, value); }
        public bool IsLConnectionOuterCornerVisible { get => _isLConnectionOuterCornerVisible; set => SetField(ref _isLConnectionOuterCornerVisible, value); }
        public bool IsLConnectionInnerCornerVisible { get => _isLConnectionInnerCornerVisible; set => SetField(ref _isLConnectionInnerCornerVisible, value); }
        public bool IsVConnectionVisible { get => _isVConnectionVisible; set => SetField(ref _isVConnectionVisible, value); }
        public bool IsVConnectionOuterCornerVisible { get => _isVConnectionOuterCornerVisible; set => SetField(ref _isVConnectionOuterCornerVisible, value); }
        public bool IsVConnectionInnerCornerVisible { get => _isVConnectionInnerCornerVisible; set => SetField(ref _isVConnectionInnerCornerVisible, value); }
        public bool IsTConnectionVisible { get => _isTConnectionVisible; set => SetField(ref _isTConnectionVisible, value); }
        public bool IsEndConnectionVisible { get => _isEndConnectionVisible; set => SetField(ref _isEndConnectionVisible, value); }
        public bool IsStartEndConnectionVisible { get => _isStartEndConnectionVisible; set => SetField(ref _isStartEndConnectionVisible, value); }
        public bool IsFreeStartConnectionVisible { get => _isFreeStartConnectionVisible; set => SetField(ref _isFreeStartConnectionVisible, value); }
        public bool IsFreeEndConnectionVisible { get => _isFreeEndConnectionVisible; set => SetField(ref _isFreeEndConnectionVisible, value); }
        public bool IsInnerSheathingVisible { get => _isInnerSheathingVisible; set => SetField(ref _isInnerSheathingVisible, value); }
        public bool IsOuterSheathingVisible { get => _isOuterSheathingVisible; set => SetField(ref _isOuterSheathingVisible, value); }
    }

    /// <summary>
    /// Carries the visibility settings that changed.
    /// </summary>
    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(ConfigurationVisibilitySettings visibilitySettings)
        {
            VisibilitySettings = visibilitySettings;
        }

        public ConfigurationVisibilitySettings VisibilitySettings { get; }
    }
}
