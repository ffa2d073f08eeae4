using System.Windows.Controls;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///   Логика взаимодействия для NewAndDeleteButtonControl.xaml
/// </summary>
public partial class NewAndDeleteButtonControl : UserControl {
	/// <summary>
	///   Initializes a new instance of the <see cref="NewAndDeleteButtonControl" /> class.
	/// </summary>
	public NewAndDeleteButtonControl() => this.InitializeComponent();
}
