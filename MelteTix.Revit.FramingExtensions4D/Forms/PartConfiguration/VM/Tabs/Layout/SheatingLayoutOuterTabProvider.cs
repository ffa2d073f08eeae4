using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    /// <summary>
    /// Class responsible for tree tabs sheathing layout providing.
    /// </summary>
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="SheatingLayoutOuterTabProvider"/> class.
        /// </summary>
        public SheatingLayoutOuterTabProvider()
        {
            // Shares its tag with the inner layout tab; the caption and image tell the sides
            // apart.
            TAG = "SheathingLayoutTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", string.Empty);

            // The trailing separator lets the base image name be appended directly.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Needs the path and name above to be set first.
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
