namespace MelteTix.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Behaviour of the tree list view's text boxes; constructed by the preloader.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
