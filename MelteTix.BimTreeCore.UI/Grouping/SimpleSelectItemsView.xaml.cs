/*
 * User control for simple item selection; Preloader.Load runs before InitializeComponent builds
 * its XAML content.
 */
using System.Windows.Controls;
using MelteTix.Wpf.Preload;

namespace MelteTix.BimTreeCore.UI.Grouping;

/// <summary>
///     Interaction logic for SimpleSelectItemsView.xaml
/// </summary>
public partial class SimpleSelectItemsView : UserControl
{
    public SimpleSelectItemsView()
    {
        Preloader.Load();
        InitializeComponent();
    }
}
