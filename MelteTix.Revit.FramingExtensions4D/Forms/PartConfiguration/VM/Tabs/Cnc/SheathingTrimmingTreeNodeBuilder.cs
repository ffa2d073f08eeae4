using System.Windows.Controls;
using Ac.Mui;
using MelteTix.CommonControls.UI.TreeConfiguration;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Utilities.ErrorLogUtils;
using MelteTix.Wpf.Extensions.EventsHandlers.WeakAction;
using MelteTix.Wpf.Extensions.ObservableCollections;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for building the <see cref="TreeViewNodeProvider"/> for SheathingTrimmingConfiguration && SheetingTrimmingConfig.
    /// </summary>
    public class SheathingTrimmingTreeNodeBuilder
    {
        #region Fields

        /// <summary>
        /// The window whose tab control is redirected when tabs are added or removed.
        /// </summary>
        private TreeConfigMainWindow _mainView;
        private SheathingTrimmingConfiguration _config;
        /// <summary>
        /// One builder makes every trimming tab; each tab sets all of its own values, so leftover
        /// state does not leak between them.
        /// </summary>
        private AddRemoveConfigurationTabBuilder _tabBuilder;
        private string _treeImagesBasePath;
        private AdvancedExportSettingsVisibility _visibilitySettings;
        #endregion Fields

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="SheathingTrimmingTreeNodeBuilder"/> class.
        /// </summary>
        /// <param name="mainView">The main view.</param>
        private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
        {
            // Callers go through the factory method, which then sets the configuration, builder
            // and image path in chained calls.
            _mainView = mainView;
        }

        #endregion ctor

        #region Methods

        /// <summary>
        /// Factory method for creating <see cref="SheathingTrimmingTreeNodeBuilder"/> 
        /// for the specified <paramref name="mainView" />.
        /// </summary>
        /// <param name="mainView">The main view.</param>
        /// <returns>the new instance of <see cref="SheathingTrimmingTreeNodeBuilder"/>.</returns>
        public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
        {
            return new SheathingTrimmingTreeNodeBuilder(mainView);
        }

        /// <summary>
        /// Defines the object that contains information about trim tab visibility settings
        /// that will be used for the <see cref="TreeConfigMainWindow.NodeData"/> that will be created.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>the <see cref="SheathingTrimmingTreeNodeBuilder"/></returns>
        public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
        {
            _visibilitySettings = settings;
            return this;
        }

        /// <summary>
        /// Sets base tab tree tab image resource name;
        /// </summary>
        /// <param name="treeImagesBasePath">The tree images base path.</param>
        /// <returns>the <see cref="SheathingTrimmingTreeNodeBuilder"/></returns>
        public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(string treeImagesBasePath)
        {
            _treeImagesBasePath = treeImagesBasePath;
            return this;
        }

        /// <summary>
        /// Defines the <see cref="SheathingTrimmingConfiguration"/> for which
        /// we want to create the <see cref="TreeConfigMainWindow.NodeData"/>.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns>the <see cref="SheathingTrimmingTreeNodeBuilder"/> with <see cref="SheathingTrimmingConfiguration"/> set.</returns>
        public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration)
        {
            _config = configuration;
            return this;
        }

        /// <summary>
        /// Defines the instance of <see cref="AddRemoveConfigurationTabBuilder"/>
        /// that will be used for building tree view tabs.
        /// </summary>
        /// <param name="tabBuilder">The tab builder.</param>
        /// <returns>the <see cref="SheathingTrimmingTreeNodeBuilder"/> with <see cref="AddRemoveConfigurationTabBuilder"/> set.</returns>
        public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
        {
            _tabBuilder = tabBuilder;
            return this;
        }

        /// <summary>
        /// Provide an instance of <see cref="TreeViewNodeProvider"/>
        /// that will should be set as <see cref="TreeConfigMainWindow.NodeData"/> content after being created.
        /// </summary>
        /// <returns>the <see cref="TreeViewNodeProvider"/> that will should be set as <see cref="TreeConfigMainWindow.NodeData"/> content after being created.</returns>
        public TreeViewNodeProvider Provide()
        {
            // Each new node starts with an empty tab collection, which is filled below.
            var result = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheetingTrimmingConfig", "Sheathing Trimming"), new ObservableCollectionEx<ITreeViewTabProvider>(), "SheetingTrimmingConfig");

            result.VisibilitySettings = _visibilitySettings;

            // The base path must end with a separator, since the file name is appended directly.
            result.ImageResourceName = _treeImagesBasePath + "OpeningTrimmingTree.png";

            // The node is its own data context.
            result.Data = result;

            // Throws if no configuration was set; one tab is made per configuration item, in
            // order.
            foreach(var i in _config.ConfigItems)
            {
                result.TabsProvider.Add(this.CreateTab(i));
            }

            return result;
        }

        /// <summary>
        /// Both actions point back at this builder, so each tab can add or remove tabs from the
        /// same configuration.
        /// </summary>
        private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
        {
            // The shared builder is overwritten on each call, so the result of Build must be used
            // before the next tab is made.
            return _tabBuilder                
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(this.AddTab, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(this.RemoveTab, true))
                .SetTagName("SheetingTrimmingConfigTab")
                .SetDisplayName(FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming"))
                .SetTabInnerImage("pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SheathingTrimming_Tab_2D.png")
                .SetDataContext(configItem)
                .Build();
        }

        /// <summary>
        /// Adds the tab.
        /// </summary>
        /// <param name="tabsProvider">The tabs provider.</param>
        public void AddTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                // At most ten trimming tabs; an eleventh add is ignored.
                if(_config.ConfigItems.Count == 10)
                {
                    return;
                }

                // If the window is not showing this node, nothing is added.
                var n = _mainView.NodeData as TreeViewNodeProvider;
                if(n == null)
                {
                    return;
                }

                // The new tab starts as a deep copy of the clicked tab's settings; a null result,
                // also when the data is not a trimming config, cancels the add.
                var oc = ObjectCopier.CloneXML(tabsProvider.Data as SheetingTrimmingConfig);
                if(oc == null)
                {
                    return;
                }
                
                // A fresh id, so the copy does not share an identity with its source.
                oc.Uid = System.Guid.NewGuid().ToString();
                // The copy takes the inverse layer set, so it starts out covering the layers its
                // source leaves out.
                oc.ValidForLayers.InverseUtilizedLayers();

                // The configuration list and the tab list are kept in step: one item for each tab.
                _config.ConfigItems.Add(oc);
                var t = this.CreateTab(oc);
                n.TabsProvider.Add(t);

                // Resetting the items source makes the tab control show the updated list before
                // the new tab is selected.
                _mainView.tc.ItemsSource = n.TabsProvider;
                _mainView.tc.SelectedItem = t;
            }
            catch (Exception error)
            {
                error.LogError();
            }
        }

        /// <summary>
        /// Removes the tab.
        /// </summary>
        /// <param name="tabsProvider">The tabs provider.</param>
        public void RemoveTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                // The last remaining tab cannot be removed, so at least one configuration item is
                // always kept.
                if(_config.ConfigItems.Count == 1)
                {
                    return;
                }

                var n = _mainView.NodeData as TreeViewNodeProvider;
                if(n == null)
                {
                    return;
                }

                _config.ConfigItems.Remove(tabsProvider.Data as SheetingTrimmingConfig);
                // The index is taken before removal so the neighbouring tab can be selected after
                // it.
                var i = n.TabsProvider.IndexOf(tabsProvider);
                n.TabsProvider.Remove(tabsProvider);

                _mainView.tc.ItemsSource = n.TabsProvider;
                // Selects the tab before the removed one; for example, removing index 2 selects 1,
                // and removing index 0 selects the new first tab.
                _mainView.tc.SelectedIndex = i > 0 ? i - 1 : i;
            }
            catch (Exception error)
            {
                error.LogError();
            }
        }
        #endregion Methods
    }
}
