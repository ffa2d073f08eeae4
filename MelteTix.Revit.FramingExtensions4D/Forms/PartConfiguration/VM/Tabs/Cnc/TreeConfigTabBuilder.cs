using System;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Class representing the builder for a object inheriting from <see cref="MouseMoveChangeImageTabBase"/>.
    /// The builder is used to create the <see cref="MouseMoveChangeImageTabBase"/> object.
    /// </summary>
    /// <typeparam name="T">T can be inheriting from <see cref="MouseMoveChangeImageTabBase"/>.</typeparam>
    public class TreeConfigTabBuilder<T>
        where T : MouseMoveChangeImageTabBase
    {
        #region Fields

        /// <summary>
        /// Builder state carries over between builds; reuse it only after setting every value
        /// again.
        /// </summary>
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Default CNC image folder and mark image, used until other values are set.
        /// </summary>
        private string _baseImagePath = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        private string _baseImageName = "CNC_Mark_Tab";
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private object _dataContext;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Sets the name of the tag.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        /// <returns>The <see cref="TreeConfigTabBuilder{T}"/>.</returns>
        public TreeConfigTabBuilder<T> SetTagName(string tagName)
        {
            this._tagName = tagName;
            return this;
        }

        /// <summary>
        /// Sets the display name.
        /// </summary>
        /// <param name="displayName">Display name of the tab.</param>
        /// <returns>The <see cref="TreeConfigTabBuilder{T}"/>.</returns>
        public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
        {
            this._displayName = displayName;
            return this;
        }

        //Tab specific settings

        /// <summary>
        /// Sets the base image path.
        /// </summary>
        /// <param name="baseImagePath">The base image path.</param>
        /// <returns>The <see cref="TreeConfigTabBuilder{T}"/>.</returns>
        public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
        {
            this._baseImagePath = baseImagePath;
            return this;
        }

        /// <summary>
        /// Sets the name of the base image.
        /// </summary>
        /// <param name="baseImageName">Name of the base image.</param>
        /// <returns>The <see cref="TreeConfigTabBuilder{T}"/>.</returns>
        public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
        {
            this._baseImageName = baseImageName;
            return this;
        }

        /// <summary>
        /// Sets the tab outter image visible.
        /// </summary>
        /// <param name="tabOutterImageVisible">if set to <c>true</c> [tab outter image visible].</param>
        /// <returns>The <see cref="TreeConfigTabBuilder{T}"/>.</returns>
        public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
        {
            this._tabOutterImageVisible = tabOutterImageVisible;
            return this;
        }

        /// <summary>
        /// Sets the name of the group box display.
        /// </summary>
        /// <param name="groupBoxDisplayName">Display name of the group box.</param>
        /// <returns>The <see cref="TreeConfigTabBuilder{T}"/>.</returns>
        public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
        {
            this._groupBoxDisplayName = groupBoxDisplayName;
            return this;
        }

        /// <summary>
        /// Sets the data context.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <returns>The <see cref="TreeConfigTabBuilder{T}"/>.</returns>
        public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
        {
            this._dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        /// <returns>The <see cref="T"/> tab.</returns>
        public T Build()
        {
            // T needs a public parameterless constructor at runtime, or this throws; that
            // constructor's own tag, caption and images are then overwritten.
            var result = Activator.CreateInstance<T>();
            result.TAG = this._tagName;
            result.DisplayName = this._displayName;
            result.BaseImagePath = this._baseImagePath;
            result.BaseImageName = this._baseImageName;
            result.TabOutterImageVisible = this._tabOutterImageVisible;
            result.GroupBoxDisplayName = this._groupBoxDisplayName;

            // Called after the path and name are copied, so the images match the values set on
            // this builder.
            result.SetDefaultImages();

            // A null data context leaves whatever data the tab's constructor set.
            if (this._dataContext != null)
                result.Data = this._dataContext;

            return result;
        }

        #endregion Methods
    }
}
