namespace MelteTix.Wpf.Common
{
    /// <summary>
    /// Constructed by the preloader so that this assembly is loaded before the first view needs it.
    /// </summary>
    public class Preload
    {
    }
}
