using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for tree tabs MembraneNailing provider.
    /// </summary>
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="MembraneNailingConfigTab"/> class.
        /// </summary>
        public MembraneNailingConfigTab()
        {
            // No group box caption is set here, so it stays at whatever the base class gives.
            TAG = "MembraneNailingConfigTab";
            // The English fallback is shown when the key has no translation.
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            // The trailing separator lets the base image name be appended.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            // Called after the path and name are set.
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
