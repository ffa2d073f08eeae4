using System.Windows.Controls;

namespace MelteTix.CommonControls.LoadFamilies;

/// <summary>
/// Логика взаимодействия для MultiSelectItemsWithButtonControl.xaml
/// </summary>
public partial class MultiSelectItemsWithButtonControl : UserControl
{
    public MultiSelectItemsWithButtonControl()
    {
        // InitializeComponent must run first; it creates dgPersonalLibrary from the XAML.
        InitializeComponent();
    }
}
