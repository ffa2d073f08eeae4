using System.Windows.Controls;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///   Логика взаимодействия для NewAndDeleteButtonControlVertical.xaml
/// </summary>
public partial class NewAndDeleteButtonControlVertical : UserControl {
	/// <summary>
	///   Initializes a new instance of the <see cref="NewAndDeleteButtonControlVertical" /> class.
	/// </summary>
	public NewAndDeleteButtonControlVertical() => this.InitializeComponent();
}
