using Ac.Mui;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// Class responsible for tree tabs start End connection Outer objects providing.
    /// </summary>
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="FreeStartEndOuter"/> class.
        /// </summary>
        public FreeStartEndOuter()
        {
            // Shared connection settings tag; this tab is told apart by its caption and image.
            this.TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

            // The trailing separator lets the base image name be appended.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            // Needs the path and name above to build the images.
            this.SetDefaultImages();
        }

        #endregion CTORs

        #region Publcc methods

        /// <summary>
        /// Refreshes the tab images.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }

        #endregion Publcc methods
    }
}
