namespace MelteTix.Wpf.Controls
{
    /// <summary>
    /// Constructed by the preloader so that the controls assembly is loaded before the first view needs it.
    /// </summary>
    public class Preload
    {
    }
}
