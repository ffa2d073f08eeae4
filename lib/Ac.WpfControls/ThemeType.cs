namespace Ac.WpfControls
{
    public enum ThemeType
    {
        Light,
        Dark,
    }
}
