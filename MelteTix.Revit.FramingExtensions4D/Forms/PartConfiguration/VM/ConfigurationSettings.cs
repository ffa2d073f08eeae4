using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// A group of settings shown by one tab; its caption comes from an ML code.
    /// </summary>
    public class ConfigurationSettings : NotifyPropertyChangedBase
    {
        private readonly string _captionCode;
        private readonly string _captionDefault;
        private string _displayName;

        public ConfigurationSettings() : this(null, null)
        {
        }

        public ConfigurationSettings(string captionCode, string captionDefault)
        {
            _captionCode = captionCode;
            _captionDefault = captionDefault;
        }

        public string DisplayName { get => _displayName; set => SetField(ref _displayName, value); }

        /// <summary>
        /// Gives this group (and the groups it holds) its caption; a V connection's captions say so.
        /// </summary>
        public virtual void InitDisplayAttributes(bool isVConnection = false)
        {
            var caption = FramingLocalizationUtils.GetString(_captionCode, _captionDefault);
            DisplayName = isVConnection ? VConnectionCaption + " - " + caption : caption;
        }

        protected static string VConnectionCaption => FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "V Connection");

        protected static void InitAll(bool isVConnection, params ConfigurationSettings[] settings)
        {
            foreach (var setting in settings)
                setting.InitDisplayAttributes(isVConnection);
        }
    }

    /// <summary>
    /// Settings kept apart for the inner and the outer sheathing.
    /// </summary>
    public class SheathingSidesSettings : ConfigurationSettings
    {
        public SheathingSidesSettings() : this(null, null)
        {
        }

        public SheathingSidesSettings(string captionCode, string captionDefault) : base(captionCode, captionDefault)
        {
        }

        public ConfigurationSettings InnerSheathing { get; set; } = new("globalCaptionInnerSheating", "Inner Sheathing");
        public ConfigurationSettings OuterSheathing { get; set; } = new("globalCaptionOuterSheating", "Outer Sheathing");

        public override void InitDisplayAttributes(bool isVConnection = false)
        {
            base.InitDisplayAttributes(isVConnection);
            InitAll(isVConnection, InnerSheathing, OuterSheathing);
        }
    }

    /// <summary>
    /// Corner (L or V) connection settings of a part.
    /// </summary>
    public class PartCornerConnectionSettings : ConfigurationSettings
    {
        public PartCornerConnectionSettings() : base("globalCaptionLConnection", "L Connection")
        {
        }

        public ConfigurationSettings OuterCorner { get; set; } = new("globalCaptionOuterCorner", "Outer Corner");
        public ConfigurationSettings InnerCorner { get; set; } = new("globalCaptionInnerInnerCorner", "Inner Corner");

        public override void InitDisplayAttributes(bool isVConnection = false)
        {
            base.InitDisplayAttributes();
            if (isVConnection)
                DisplayName = VConnectionCaption;
            InitAll(isVConnection, OuterCorner, InnerCorner);
        }
    }

    /// <summary>
    /// Corner (L or V) connection settings of sheathing, for each corner and side.
    /// </summary>
    public class SheathingCornerConnectionSettings : ConfigurationSettings
    {
        public SheathingCornerConnectionSettings() : base("globalCaptionLConnection", "L Connection")
        {
        }

        public ConfigurationSettings OuterCornerInnerSheatingSettings { get; set; } = new("globalCaptionOuterInnerSheating", "Outer Corner, Inner Sheathing");
        public ConfigurationSettings OuterCornerOuterSheatingSettings { get; set; } = new("globalCaptionOuterOutterSheating", "Outer Corner, Outer Sheathing");
        public ConfigurationSettings InnerCornerOuterSheatingSettings { get; set; } = new("globalCaptionInnerOuterSheating", "Inner Corner, Outer Sheathing");
        public ConfigurationSettings InnerCornerInnerSheatingSettings { get; set; } = new("globalCaptionInnerInnerSheating", "Inner Corner, Inner Sheathing");

        public override void InitDisplayAttributes(bool isVConnection = false)
        {
            base.InitDisplayAttributes();
            if (isVConnection)
                DisplayName = VConnectionCaption;
            InitAll(isVConnection, OuterCornerInnerSheatingSettings, OuterCornerOuterSheatingSettings, InnerCornerOuterSheatingSettings, InnerCornerInnerSheatingSettings);
        }
    }

    /// <summary>
    /// Free end and start/end connection settings of a part.
    /// </summary>
    public class PartFreeEndConnectionSettings : ConfigurationSettings
    {
        public PartFreeEndConnectionSettings() : base("globalCaptionFreeEndConnection", "Free End Connection")
        {
        }

        public ConfigurationSettings StartEndConnectionSheatingSettings { get; set; } = new("globalCaptionStartEndConnection", "Start / End Connection");
        public ConfigurationSettings FreeEndConnectionSheatingSettings { get; set; } = new("globalCaptionFreeEndStart", "Free End Start");
        public ConfigurationSettings FreeEndEndConnectionSheatingSettings { get; set; } = new("globalCaptionFreeEndEnd", "Free End End");

        public override void InitDisplayAttributes(bool isVConnection = false)
        {
            base.InitDisplayAttributes(isVConnection);
            InitAll(isVConnection, StartEndConnectionSheatingSettings, FreeEndConnectionSheatingSettings, FreeEndEndConnectionSheatingSettings);
        }
    }

    /// <summary>
    /// Free end and start/end connection settings of sheathing.
    /// </summary>
    public class SheathingFreeEndConnectionSettings : PartFreeEndConnectionSettings
    {
        public ConfigurationSettings StartEndConnectionInnerSheatingSettings { get; set; } = new("globalCaptionStartEndConnectionInnerSheathing", "Start / End Connection, Inner Sheathing");
        public ConfigurationSettings StartEndConnectionOuterSheatingSettings { get; set; } = new("globalCaptionStartEndConnectionOuterSheathing", "Start / End Connection, Outer Sheathing");

        public override void InitDisplayAttributes(bool isVConnection = false)
        {
            base.InitDisplayAttributes(isVConnection);
            InitAll(isVConnection, StartEndConnectionInnerSheatingSettings, StartEndConnectionOuterSheatingSettings);
        }
    }

    /// <summary>
    /// T connection settings of sheathing.
    /// </summary>
    public class SheathingTConnectionSettings : ConfigurationSettings
    {
        public SheathingTConnectionSettings() : base("globalCaptionTConnection", "T Connection")
        {
        }

        public ConfigurationSettings Settings { get; set; } = new("globalCaptionTConnection", "T Connection");

        public override void InitDisplayAttributes(bool isVConnection = false)
        {
            base.InitDisplayAttributes(isVConnection);
            Settings.InitDisplayAttributes(isVConnection);
        }
    }

    /// <summary>
    /// A part's split settings.
    /// </summary>
    public class PartSplitSettings : ConfigurationSettings
    {
        public PartSplitSettings() : base("globalCaptionSplitSettings", "Split Settings")
        {
        }

        public MelteTix.SplitExtentions.SplitSettings SplitS { get; set; }
    }
}
