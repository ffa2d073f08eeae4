using System.Windows.Controls;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///   Логика взаимодействия для MultiSelectWithNewDelete.xaml
/// </summary>
public partial class MultiSelectWithNewDelete : UserControl {
	/// <summary>
	///   Initializes a new instance of the <see cref="MultiSelectWithNewDelete" /> class.
	/// </summary>
	public MultiSelectWithNewDelete() => this.InitializeComponent();
}
