using Ac.Mui;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The text of the code in this assembly's table, else the default.
        /// </summary>
        public static string GetString(string code, string defaultValue = "")
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue);
        }
    }
}
