/*
 * Turns Revit parameter group names into localized labels through Ac.Mui Localization, and returns
 * the input unchanged when no translation applies.
 */
using Ac.Mui;

namespace MelteTix.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsTranslation
    {
        #region Параметры элементов Revit
        public static string TranslateGroupField(string value)
        {
            // English returns the input before any lookup. Other languages look up only "Identity
            // Data", "Other" and "Graphics" by resource key, so "Other" becomes the labelOther
            // string. Any other name passes through unchanged.
            if (Localization.Language == "en") return value;

            else if (value == "Identity Data") return Localization.GetString("labelIdentityData", "Identity Data.");
            else if (value == "Other") return Localization.GetString("labelOther", "Other.");
            else if (value == "Graphics") return Localization.GetString("labelGraphics", "Graphics.");

            else return value;
        }
        #endregion
    }
}
