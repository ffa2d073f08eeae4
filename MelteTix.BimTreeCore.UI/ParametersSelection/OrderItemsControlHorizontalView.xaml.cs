/*
 * Horizontal layout of the ordering control; the code-behind only builds its XAML content.
 */
using System.Windows.Controls;

namespace MelteTix.BimTreeCore.UI.ParametersSelection;

/// <summary>
///     Interaction logic for OrderItemsControlHorizontalView.xaml
/// </summary>
public partial class OrderItemsControlHorizontalView : UserControl
{
    public OrderItemsControlHorizontalView()
    {
        InitializeComponent();
    }
}
