namespace MelteTix.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// An item of the modeless help window; constructed by the preloader.
    /// </summary>
    public class HelpItem
    {
    }
}
