using MelteTix.Repository.Configuration;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The configuration of a framing part, one settings group per node of its tree.
    /// </summary>
    public class PartConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<PartConfigurationVM>
    {
        private ConfigurationSettings _sheatingDimensionSettings = new("globalCaptionPartDimensions", "Part Dimensions");
        private ConfigurationSettings _sheatingLayoutSettings = new("globalCaptionPartLayout", "Part Layout");
        private PartSplitSettings _splitSettings = new();
        private ConfigurationSettings _sheatingMarkSettings = new("globalCaptionSheathingMark", "Mark");
        private ConfigurationSettings _openingsSettings = new("globalCaptionOpening", "Opening");
        private PartCornerConnectionSettings _lConnectionSettings = new();
        private PartCornerConnectionSettings _vConnectionSettings = new();
        private PartFreeEndConnectionSettings _freeEndConnectionSettings = new();
        private ConfigurationSettings _tConnectionSettings = new("globalCaptionTConnection", "T Connection");
        private ConfigurationSettings _cncNailingSettings = new("globalCaptionPartCncNailing", "CNC Nailing");

        public ConfigurationSettings SheatingDimensionSettings { get => _sheatingDimensionSettings; set => SetField(ref _sheatingDimensionSettings, value); }
        public ConfigurationSettings SheatingLayoutSettings { get => _sheatingLayoutSettings; set => SetField(ref _sheatingLayoutSettings, value); }
        public PartSplitSettings SplitSettings { get => _splitSettings; set => SetField(ref _splitSettings, value); }
        public ConfigurationSettings SheatingMarkSettings { get => _sheatingMarkSettings; set => SetField(ref _sheatingMarkSettings, value); }
        public ConfigurationSettings OpeningsSettings { get => _openingsSettings; set => SetField(ref _openingsSettings, value); }
        public PartCornerConnectionSettings LConnectionSettings { get => _lConnectionSettings; set => SetField(ref _lConnectionSettings, value); }
        public PartCornerConnectionSettings VConnectionSettings { get => _vConnectionSettings; set => SetField(ref _vConnectionSettings, value); }
        public PartFreeEndConnectionSettings FreeEndConnectionSettings { get => _freeEndConnectionSettings; set => SetField(ref _freeEndConnectionSettings, value); }
        public ConfigurationSettings TConnectionSettings { get => _tConnectionSettings; set => SetField(ref _tConnectionSettings, value); }
        public ConfigurationSettings CncNailingSettings { get => _cncNailingSettings; set => SetField(ref _cncNailingSettings, value); }

        /// <summary>
        /// Gives every settings group its caption.
        /// </summary>
        public void InitDisplayAttributes()
        {
            SheatingDimensionSettings.InitDisplayAttributes();
            SheatingLayoutSettings.InitDisplayAttributes();
            SplitSettings.InitDisplayAttributes();
            SheatingMarkSettings.InitDisplayAttributes();
            OpeningsSettings.InitDisplayAttributes();
            LConnectionSettings.InitDisplayAttributes(false);
            VConnectionSettings.InitDisplayAttributes(true);
            FreeEndConnectionSettings.InitDisplayAttributes();
            TConnectionSettings.InitDisplayAttributes();
            CncNailingSettings.InitDisplayAttributes();
        }
    }
}
