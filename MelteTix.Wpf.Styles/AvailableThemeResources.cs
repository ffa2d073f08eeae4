using Ac.WpfControls;

namespace MelteTix.Wpf.Styles
{
	/// <summary>
	/// Contains references to all available theme resources.
	/// </summary>
	internal class AvailableThemeResources
	{
		/// <summary>
		/// Gets or sets the common theme resources.
		/// </summary>
		public IThemeResources? CommonResources { get; set; }

		/// <summary>
		/// Gets or sets all available themes and their resources.
		/// </summary>
		public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

		/// <summary>
		/// Fills the registry up front, so CommonResources is non-null and both Light and Dark
		/// entries exist as soon as an instance is created.
		/// </summary>
		public AvailableThemeResources()
		{
			CommonResources = new CommonTheme();

			// Dictionary.Add throws on a duplicate key, so each ThemeType may be registered only
			// once.
			ThemesResources.Add(ThemeType.Light, new LightTheme());
			ThemesResources.Add(ThemeType.Dark, new DarkTheme());
		}
	}
}
