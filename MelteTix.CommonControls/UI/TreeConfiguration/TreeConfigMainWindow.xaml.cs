using System.Windows;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes;

namespace MelteTix.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Shows a configuration tree and, in its tab control, the tabs of the selected node.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        public TreeConfigMainWindow(TreeWindowVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// The node whose tabs are shown.
        /// </summary>
        public object NodeData { get; private set; }

        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            NodeData = e.NewValue;
            tc.ItemsSource = (NodeData as TreeViewNodeProvider)?.TabsProvider;
            tc.SelectedItem = (NodeData as TreeViewNodeProvider)?.TabsProvider.FirstOrDefault(t => t.IsVisible);
        }

        private void AddTab_Click(object sender, RoutedEventArgs e)
        {
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.AddTab();
        }

        private void RemoveTab_Click(object sender, RoutedEventArgs e)
        {
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.RemoveTab();
        }
    }
}
