using System.IO;
using Ac.Mui;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The name itself in English; otherwise the name with the language before its extension.
        /// </summary>
        public static string GetLocalizedFileName(string name)
        {
            if (Localization.Language == "en")
                return name;
            return Path.GetFileNameWithoutExtension(name) + "_" + Localization.Language + Path.GetExtension(name);
        }
    }
}
