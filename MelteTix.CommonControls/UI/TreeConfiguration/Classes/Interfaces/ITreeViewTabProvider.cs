namespace MelteTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab of a configuration tree node: its caption, visibility and the settings it shows.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; }
        string DisplayName { get; }
        bool IsVisible { get; }
        object Data { get; }
    }
}
