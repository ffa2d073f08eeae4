using MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for tree tabs ExteriorSheatingNailing provider.
    /// </summary>
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="ExteriorSheatingNailingTab"/> class.
        /// </summary>
        /// <param name="displayNameMlCode">The display name ml code.</param>
        /// <param name="displayNameDefault">The display name default.</param>
        /// <param name="groupBoxNameMlCode">The group box display name ml code.</param>
        /// <param name="groupBoxNameDefault">The group box display display name default.</param>
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // A fixed tag, while the captions come from the caller, so several tabs made this way
            // share one tag.
            TAG = "ExteriorSheatingNailingTab";
            // The caller gives both the lookup key and the fallback text, so one class can serve
            // several captions.
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            // The group box caption is looked up apart from the tab caption and may differ from
            // it.
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            // Same folder and image as the CNC nailing tab.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Runs after the path and name are set, as it reads them.
            SetDefaultImages();
        }

        #endregion CTORs

        #region Publcc methods

        /// <summary>
        /// Refreshes the tab images.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }

        #endregion Publcc methods
    }
}
