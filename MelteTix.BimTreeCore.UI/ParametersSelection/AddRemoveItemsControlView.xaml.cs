using System.Windows.Controls;

namespace MelteTix.BimTreeCore.UI.ParametersSelection;

/// <summary>
/// Interaction logic for AddRemoveItemsControlView.xaml
/// </summary>
public partial class AddRemoveItemsControlView : UserControl
{
    /// <summary>
    /// No Preloader.Load() here; every shown host calls it before building this control.
    /// </summary>
    public AddRemoveItemsControlView()
    {
        InitializeComponent();
    }
}
