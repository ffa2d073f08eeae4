/*
 * Forwards string lookups and control text updates to the Localization class from Ac.Mui, scoping
 * string lookups to this assembly.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ac.Mui;

namespace MelteTix.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// Kept from inlining so that GetExecutingAssembly reports this assembly rather than a
        /// caller's, keeping lookups scoped here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string? mlCode, string defaultValue = "")
        {
            return Localization.GetString(
                Assembly.GetExecutingAssembly(),
                mlCode,
                defaultValue
            );
        }

        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }
    }

    public class SmartBrowserMuiHack
    {
    }
}
