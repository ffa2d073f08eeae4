using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Texts of ML codes from the embedded Strings table of each assembly, in the current language.
    /// </summary>
    public static class Localization
    {
        private static readonly Dictionary<Assembly, ResourceManager> Tables = new();

        public static string Language { get; set; } = "en";

        /// <summary>
        /// The text of the code in the calling assembly's table, else the default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return GetString(Assembly.GetCallingAssembly(), mlCode, defaultValue);
        }

        /// <summary>
        /// The text of the code in the assembly's table, else the default.
        /// </summary>
        public static string GetString(Assembly assembly, string mlCode, string defaultValue = "")
        {
            if (mlCode == null)
                return defaultValue;
            var table = GetTable(assembly);
            return table?.GetString(mlCode, CultureInfo.GetCultureInfo(Language)) ?? defaultValue;
        }

        /// <summary>
        /// Gives the container and every control inside it the text of the code its Text holds,
        /// from the container's assembly table; a Text that is no code stays.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            SetControlsText(container, container.GetType().Assembly);
        }

        private static void SetControlsText(Control control, Assembly assembly)
        {
            control.Text = GetString(assembly, control.Text, control.Text);
            foreach (Control child in control.Controls)
                SetControlsText(child, assembly);
        }

        private static ResourceManager GetTable(Assembly assembly)
        {
            lock (Tables)
            {
                if (!Tables.TryGetValue(assembly, out var table))
                {
                    var name = assembly.GetManifestResourceNames()
                        .FirstOrDefault(n => n == "Strings.resources" || n.EndsWith(".Strings.resources"));
                    table = name == null ? null : new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                    Tables[assembly] = table;
                }
                return table;
            }
        }
    }
}
