using MelteTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace MelteTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a configuration tree node.
    /// </summary>
    public class TreeViewTabProviderBase : NotifyPropertyChangedBase, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _groupBoxDisplayName;
        private string _tabInnerImage;
        private string _tabOutterImage;
        private object _data;
        private bool _isVisible = true;

        public string TAG { get => _tag; set => SetField(ref _tag, value); }
        public string DisplayName { get => _displayName; set => SetField(ref _displayName, value); }
        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => SetField(ref _groupBoxDisplayName, value); }
        public string TabInnerImage { get => _tabInnerImage; set => SetField(ref _tabInnerImage, value); }
        public string TabOutterImage { get => _tabOutterImage; set => SetField(ref _tabOutterImage, value); }
        public object Data { get => _data; set => SetField(ref _data, value); }
        public bool IsVisible { get => _isVisible; set => SetField(ref _isVisible, value); }
    }
}
