using Ac.Mui;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// Class responsible for tree tabs end End connection objects providing.
    /// </summary>
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="FreeEndEndTabProvider"/> class.
        /// </summary>
        public FreeEndEndTabProvider()
        {
            // The tag is shared with the other connection tabs and marks the kind of settings
            // page.
            this.TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

            // Each connection tab has its own image folder, and the base name is appended to this
            // path.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-End-Outer-Inner\\";
            BaseImageName = "EndConnectionTree_Tab4";
            // Runs last because the images come from the path and name set above.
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
