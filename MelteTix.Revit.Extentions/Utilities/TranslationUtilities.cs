using Ac.Mui;

namespace MelteTix.Revit.Extentions.Utilities
{
    public static class TranslationUtilities
    {
        /// <summary>
        /// The text of the code in this assembly's table, else the default.
        /// </summary>
        public static string GetText(string code, string defaultValue)
        {
            return Localization.GetString(typeof(TranslationUtilities).Assembly, code, defaultValue);
        }
    }
}
