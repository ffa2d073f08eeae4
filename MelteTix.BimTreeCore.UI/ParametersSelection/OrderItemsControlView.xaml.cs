using System.Windows.Controls;

namespace MelteTix.BimTreeCore.UI.ParametersSelection;

/// <summary>
///     Interaction logic for OrderItemsControlView.xaml
/// </summary>
public partial class OrderItemsControlView : UserControl
{
    /// <summary>
    /// No Preloader.Load() here; the window hosting its shown parent calls it first.
    /// </summary>
    public OrderItemsControlView()
    {
        InitializeComponent();
    }
}
