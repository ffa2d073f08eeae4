using Ac.Mui;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// Class responsible for tree tabs OuterOuter connection objects providing.
    /// </summary>
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="LOuterCornerOuterTabProvider"/> class.
        /// </summary>
        public LOuterCornerOuterTabProvider()
        {
            // The tag is shared with the other connection tabs, so it names a kind of settings
            // page rather than this tab alone.
            this.TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            // Pack URI into this assembly's resources; the base image name is appended to it, so
            // the path must keep its trailing separator.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            // Runs last because the default images are built from the path and name set just
            // above.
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
