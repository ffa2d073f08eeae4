using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for tree tabs Cnc nailing.
    /// </summary>
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="CncNailingTab"/> class.
        /// </summary>
        public CncNailingTab()
        {
            // This tag differs from the tags of the exterior and interior nailing tabs, though all
            // three use the same image.
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", string.Empty);
            // The group box uses the same caption as the tab.
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", string.Empty);

            // The trailing separator lets the base image name be appended.
            BaseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Builds the images from the path and name above, so it must come last.
            SetDefaultImages();
        }

        #endregion CTORs
    }
}
