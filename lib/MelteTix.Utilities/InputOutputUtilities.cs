using System.IO;

namespace MelteTix.Utilities
{
    public static class InputOutputUtilities
    {
        /// <summary>
        /// Whether the path names an existing directory; false for a null path.
        /// </summary>
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }
    }
}
