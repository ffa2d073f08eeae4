using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout

{
    /// <summary>
    /// Class responsible for tree tabs sheathing openings providing.
    /// </summary>
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="AdditionalOpeningOffsetOutterTabProvider"/> class.
        /// </summary>
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            // Shares its tag with the inner variant, so code looking tabs up by tag cannot tell
            // the two apart.
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", string.Empty);

            // The path ends in a separator because the base image name is appended to it.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Called after the path and name are set, since the default images depend on both.
            SetDefaultImages();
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
