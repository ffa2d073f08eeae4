using MelteTix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MelteTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab whose add and remove buttons hand the tab to the node's add or remove action.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;
        private bool _tabOutterImageVisible;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : this(addTabAction, removeTabAction)
        {
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => SetField(ref _tabOutterImageVisible, value); }

        /// <summary>
        /// Run by the tab's add button.
        /// </summary>
        public void AddTab()
        {
            if (_canAddTab == null || _canAddTab.Execute())
                _addTabAction?.Execute(this);
        }

        /// <summary>
        /// Run by the tab's remove button.
        /// </summary>
        public void RemoveTab()
        {
            if (_canRemoveTab == null || _canRemoveTab.Execute())
                _removeTabAction?.Execute(this);
        }
    }
}
