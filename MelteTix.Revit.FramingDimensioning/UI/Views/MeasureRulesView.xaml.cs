/*
 * WPF user control; construction loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace MelteTix.Revit.FramingDimensioning.UI.Views;

public partial class MeasureRulesView : UserControl
{
    public MeasureRulesView()
    {
        InitializeComponent();
    }
}
