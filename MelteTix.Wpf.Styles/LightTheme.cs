using Ac.WpfControls;

namespace MelteTix.Wpf.Styles
{
	/// <summary>
	/// The light theme's resources.
	/// </summary>
	public class LightTheme : IThemeResources
	{
	}
}
