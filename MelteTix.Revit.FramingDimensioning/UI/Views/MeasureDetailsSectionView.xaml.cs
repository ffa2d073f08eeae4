/*
 * WPF user control whose constructor builds its visual tree from XAML markup.
 */
using System.Windows.Controls;

namespace MelteTix.Revit.FramingDimensioning.UI.Views;

public partial class MeasureDetailsSectionView : UserControl
{
    public MeasureDetailsSectionView()
    {
        InitializeComponent();
    }
}
