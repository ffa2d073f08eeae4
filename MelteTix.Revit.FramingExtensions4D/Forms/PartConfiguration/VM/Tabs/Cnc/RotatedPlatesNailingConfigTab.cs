using Ac.Mui;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for tree tabs RotatedPlatesNailing provider.
    /// </summary>
    public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="RotatedPlatesNailingConfigTab"/> class.
        /// </summary>
        public RotatedPlatesNailingConfigTab()
        {
            // The order of the assignments does not matter as long as setting the images comes
            // last.
            TAG = "RotatedPlatesNailingConfigTab";
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // The English fallback covers a missing translation.
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionRotatedPlatesConfigTab", "Rotated Plates");
            BaseImageName = "RotatedPlatesNailing_Tab";
            // Needs the path and name above to be set first.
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
