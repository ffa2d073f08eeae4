using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// A numeric up-down control for whole numbers.
    /// </summary>
    public class IntegerUpDown : Control
    {
    }
}
