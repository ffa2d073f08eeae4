using System.Windows.Controls;


namespace MelteTix.CommonControls.Filtering.Implementations.RecursiveFilter.View;
/// <summary>
/// Interaction logic for FilterSetUserControl.xaml
/// </summary>
public partial class FilterSetUserControl : UserControl
{
    public FilterSetUserControl()
    {
        InitializeComponent();
    }
}
public partial class FilterSetUserControlAutoSize : UserControl
{
    /// <summary>
    /// AutoSize and FixedSize each pair with their own XAML file, whose x:Class names this type.
    /// </summary>
    public FilterSetUserControlAutoSize()
    {
        InitializeComponent();
    }
}
public partial class FilterSetUserControlFixedSize : UserControl
{
    public FilterSetUserControlFixedSize()
    {
        InitializeComponent();
    }
}
