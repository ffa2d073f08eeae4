using System.Collections.ObjectModel;

namespace MelteTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// View model of a configuration tree window: the configuration and the tree's nodes.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object configuration)
        {
            Configuration = configuration;
        }

        public object Configuration { get; }
        public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new();
    }
}
