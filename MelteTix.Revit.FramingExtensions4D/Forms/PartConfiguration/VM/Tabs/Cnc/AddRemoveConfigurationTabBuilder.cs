using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class responsible for building the <see cref="TreeViewTabProviderWithAddRemove"/>.
    /// </summary>
    public class AddRemoveConfigurationTabBuilder
    {
        #region Fields

        /// <summary>
        /// Builder state is kept between builds, so values set for one tab carry over to the next
        /// unless they are set again.
        /// </summary>
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Default inner image, used until a different image is set.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        /// <summary>
        /// No setter assigns this, so built tabs always get false.
        /// </summary>
        private bool _tabOutterImageVisible;
        /// <summary>
        /// No setter assigns this, so built tabs always get null here.
        /// </summary>
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Initializes the new instance of <see cref="TreeViewTabProviderWithAddRemove"/> to create with <see cref="AddRemoveConfigurationTabBuilder"/>.
        /// </summary>
        /// <returns>the new instance of <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            // A fresh builder starts with only the default inner image set.
            return new AddRemoveConfigurationTabBuilder();
        }

        /// <summary>
        /// Sets the tag name.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        /// <returns>the <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        /// <summary>
        /// Sets the display name.
        /// </summary>
        /// <param name="displayName">Display name of the tab.</param>
        /// <returns>the <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        /// <summary>
        /// Sets the tab inner image.
        /// </summary>
        /// <param name="tabInnerImage">The tab inner image.</param>
        /// <returns>the <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        /// <summary>
        /// Sets the add tab action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>the <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        /// <summary>
        /// Sets the remove tab action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>the <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        /// <summary>
        /// Sets the add tab data context.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <returns>the <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        /// <returns>the <see cref="TreeViewTabProviderWithAddRemove"/> created by <see cref="AddRemoveConfigurationTabBuilder"/>.</returns>
        public TreeViewTabProviderWithAddRemove Build()
        {
            // The add and remove actions go to the constructor, and the other values are copied
            // from the fields as they stand now; building does not reset the builder.
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }

        #endregion Methods
    }
}
