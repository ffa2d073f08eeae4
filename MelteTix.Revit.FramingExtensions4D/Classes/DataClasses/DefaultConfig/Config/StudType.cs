using Autodesk.Revit.DB.Structure;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>
    /// The role of a framing member.
    /// </summary>
    public enum StudType
    {
        INVALID,
        VerticalStud,
        TopStud,
        BottomStud,
        NoggingStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        HeaderStud,
        TopSupportHeaderStud,
        SillStud,
        TopCrippleStud,
        BottomCripleStud,
    }

    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of the stud role from this assembly's table: the steel tool's own caption where it has one
        /// (tracks instead of plates), else the common one.
        /// </summary>
        public static string GetEnumName(StudType studType, ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            var caption = FramingLocalizationUtils.GetString("globalCaptionStudType" + studType);
            if (materialType == StructuralMaterialType.Steel)
                caption = FramingLocalizationUtils.GetString("globalCaptionStudType" + studType + "Steel", caption);
            return caption;
        }
    }
}
