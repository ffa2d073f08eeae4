/*
 * WPF user control; the constructor loads its layout from the XAML markup.
 */
using System.Windows.Controls;

namespace MelteTix.Revit.FramingDimensioning.UI.Views;

public partial class MeasureConfigurationSelectionView : UserControl
{
    public MeasureConfigurationSelectionView()
    {
        InitializeComponent();
    }
}
