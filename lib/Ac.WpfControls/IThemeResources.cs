namespace Ac.WpfControls
{
    /// <summary>
    /// The resources of a theme.
    /// </summary>
    public interface IThemeResources
    {
    }
}
