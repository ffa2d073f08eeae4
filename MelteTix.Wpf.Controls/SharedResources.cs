using System.Windows;

namespace MelteTix.Wpf.Controls
{
    public static class SharedResources
    {
        /// <summary>
        /// The resource of that key from the running application's resources.
        /// </summary>
        public static object GetResource(string key)
        {
            return Application.Current?.TryFindResource(key);
        }
    }
}
