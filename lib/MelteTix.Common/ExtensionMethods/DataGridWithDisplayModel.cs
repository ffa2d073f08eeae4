using System.Windows.Controls;
using System.Windows.Input;
using MelteTix.Common.Model;

namespace MelteTix.Common.ExtensionMethods.DataGridWithDisplayModel
{
    public static class DataGridWithDisplayModelExtensions
    {
        /// <summary>
        /// Selects and scrolls to the next row after the current one whose item's text starts with
        /// the letter or digit pressed, wrapping to the top; other keys change nothing.
        /// </summary>
        public static void SelectRowByKeyPress(this DataGrid grid, Key key)
        {
            var pressed = KeyToChar(key);
            if (pressed == null)
                return;

            var items = grid.Items.Cast<object>().ToList();
            var start = grid.SelectedIndex;
            for (var step = 1; step <= items.Count; step++)
            {
                var item = items[(start + step) % items.Count];
                var text = item is DisplayModel model ? model.Name : item?.ToString();
                if (text != null && text.StartsWith(pressed.Value.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    grid.SelectedItem = item;
                    grid.ScrollIntoView(item);
                    return;
                }
            }
        }

        private static char? KeyToChar(Key key)
        {
            if (key >= Key.A && key <= Key.Z)
                return (char)('A' + (key - Key.A));
            if (key >= Key.D0 && key <= Key.D9)
                return (char)('0' + (key - Key.D0));
            if (key >= Key.NumPad0 && key <= Key.NumPad9)
                return (char)('0' + (key - Key.NumPad0));
            return null;
        }
    }
}
