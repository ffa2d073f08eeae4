using MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for tree tabs InteriorSheatingNailing provider.
    /// </summary>
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="InteriorSheatingNailingTab"/> class.
        /// </summary>
        /// <param name="displayNameMlCode">The display name ml code.</param>
        /// <param name="displayNameDefault">The display name default.</param>
        /// <param name="groupBoxNameMlCode">The group box display name ml code.</param>
        /// <param name="groupBoxNameDefault">The group box display display name default.</param>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // A fixed tag, while the captions come from the caller, so instances differ only by
            // caption.
            TAG = "InteriorSheatingNailingTab";
            // The caller gives both the lookup key and the fallback text.
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            // The group box caption is looked up separately and may differ from the tab caption.
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            // Shares the nailing image with the exterior tab; only the tag tells them apart.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Needs the path and name above to build the images.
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
