/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace MelteTix.CommonControls.UI.ItemsSelection
{
    /// <summary>
    /// Логика взаимодействия для ListViewItemSelectionView.xaml
    /// </summary>
    public partial class ListViewItemSelectionView : UserControl
    {
        public ListViewItemSelectionView()
        {
            // Builds the elements declared in the paired XAML; named elements are unset before
            // this call.
            InitializeComponent();
        }
    }
}
