using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for tree tabs SheathingNesting provider.
    /// </summary>
    public class SheathingNestingConfigTab : TreeViewTabProviderBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="SheathingNestingConfigTab"/> class.
        /// </summary>
        /// <param name="displayNameMlCode">The display name ml code.</param>
        /// <param name="displayNameDefault">The display name default.</param>
        /// <param name="groupBoxNameMlCode">The group box display name ml code.</param>
        /// <param name="groupBoxNameDefault">The group box display display name default.</param>
        public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // This tab has no image path or name and never sets default images, so it shows no
            // mouse-over image.
            TAG = "SheathingNestingTab";
            // The caller gives both the lookup key and the fallback text.
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            // The group box caption is looked up apart from the tab caption.
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        }
        #endregion CTORs
    }
}
