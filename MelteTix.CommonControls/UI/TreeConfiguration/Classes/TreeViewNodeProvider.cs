using MelteTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using MelteTix.Wpf.Extensions.ObservableCollections;

namespace MelteTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a configuration tree with its tabs.
    /// </summary>
    public class TreeViewNodeProvider : NotifyPropertyChangedBase
    {
        private string _imageResourceName;
        private object _data;
        private bool _isVisible = true;
        private object _visibilitySettings;
        private List<ITreeViewTabProvider> _verticalListViewItems = new();

        public TreeViewNodeProvider(string name, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            Name = name;
            TabsProvider = tabsProvider;
            Tag = tag;
        }

        public string Name { get; }
        public string Tag { get; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        public string ImageResourceName { get => _imageResourceName; set => SetField(ref _imageResourceName, value); }
        public object Data { get => _data; set => SetField(ref _data, value); }
        public bool IsVisible { get => _isVisible; set => SetField(ref _isVisible, value); }
        public object VisibilitySettings { get => _visibilitySettings; set => SetField(ref _visibilitySettings, value); }

        /// <summary>
        /// The tabs listed vertically beside the tree.
        /// </summary>
        public List<ITreeViewTabProvider> VerticalListViewItems { get => _verticalListViewItems; private set => SetField(ref _verticalListViewItems, value); }

        public void SetVerticalListViewItems()
        {
            VerticalListViewItems = TabsProvider.ToList();
        }
    }
}
