using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for tree tabs SidingTrimming provider.
    /// </summary>
    public class SidingTrimmingConfigTab : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="SidingTrimmingConfigTab"/> class.
        /// </summary>
        public SidingTrimmingConfigTab()
        {
            // The captions are fixed here, unlike the nailing tabs whose captions come from the
            // caller.
            TAG = "SidingTrimmingConfigTab";
            // The English fallback covers a missing translation.
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSidingTrimming", "Siding Trimming");
            // The trailing separator lets the base image name be appended.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "SidingTrimming_Tab";
            // Must follow the path and name assignments.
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
