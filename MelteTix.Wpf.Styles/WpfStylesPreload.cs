namespace MelteTix.Wpf.Styles
{
	/// <summary>
	/// Constructed by the preloader so that the styles assembly is loaded before the first view needs it.
	/// </summary>
	public class WpfStylesPreload
	{
	}
}
