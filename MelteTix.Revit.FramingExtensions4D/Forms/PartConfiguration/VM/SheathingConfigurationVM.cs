using MelteTix.Repository.Configuration;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The configuration of a sheathing board, with settings for the inner and the outer sheathing.
    /// </summary>
    public class SheathingConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<SheathingConfigurationVM>
    {
        private ConfigurationSettings _sheatingDimensionSettings = new("globalCaptionSheatingDimensions", "Sheathing Dimensions");
        private SheathingSidesSettings _sheatingLayoutSettings = new("globalCaptionSheathingLayout", "Sheathing Layout");
        private SheathingSidesSettings _sheatingMarkSettings = new("globalCaptionSheathingMark", "Mark");
        private SheathingSidesSettings _additionalOpeningOffsets = new("globalCaptionOpening", "Opening");
        private SheathingCornerConnectionSettings _lConnectionSettings = new();
        private SheathingCornerConnectionSettings _vConnectionSettings = new();
        private SheathingFreeEndConnectionSettings _freeEndConnectionSettings = new();
        private SheathingTConnectionSettings _tConnectionSettings = new();
        private ConfigurationSettings _cncNailingSettings = new("globalCaptionSheathingCncNailing", "CNC Nailing");

        public ConfigurationSettings SheatingDimensionSettings { get => _sheatingDimensionSettings; set => SetField(ref _sheatingDimensionSettings, value); }
        public SheathingSidesSettings SheatingLayoutSettings { get => _sheatingLayoutSettings; set => SetField(ref _sheatingLayoutSettings, value); }
        public SheathingSidesSettings SheatingMarkSettings { get => _sheatingMarkSettings; set => SetField(ref _sheatingMarkSettings, value); }
        public SheathingSidesSettings AdditionalOpeningOffsets { get => _additionalOpeningOffsets; set => SetField(ref _additionalOpeningOffsets, value); }
        public SheathingCornerConnectionSettings LConnectionSettings { get => _lConnectionSettings; set => SetField(ref _lConnectionSettings, value); }
        public SheathingCornerConnectionSettings VConnectionSettings { get => _vConnectionSettings; set => SetField(ref _vConnectionSettings, value); }
        public SheathingFreeEndConnectionSettings FreeEndConnectionSettings { get => _freeEndConnectionSettings; set => SetField(ref _freeEndConnectionSettings, value); }
        public SheathingTConnectionSettings TConnectionSettings { get => _tConnectionSettings; set => SetField(ref _tConnectionSettings, value); }
        public ConfigurationSettings CncNailingSettings { get => _cncNailingSettings; set => SetField(ref _cncNailingSettings, value); }
    }
}
