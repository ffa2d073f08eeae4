using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MelteTix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// A tree tab whose 2D and 3D pictures are named from a base path and a base image name.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        public string BaseImagePath { get; set; }
        public string BaseImageName { get; set; }

        /// <summary>
        /// The tab's pictures: base path + base name + "_2D.png" inside, "_3D.png" outside.
        /// </summary>
        public void SetDefaultImages()
        {
            TabInnerImage = BaseImagePath + BaseImageName + "_2D.png";
            TabOutterImage = BaseImagePath + BaseImageName + "_3D.png";
        }
    }

    /// <summary>
    /// A tab made from its tag, caption and picture names alone.
    /// </summary>
    public class GenericMouseMoveChangeImageTabProviderBase : MouseMoveChangeImageTabBase
    {
        public GenericMouseMoveChangeImageTabProviderBase(string tag, string displayName, string baseImagePath, string baseImageName)
        {
            TAG = tag;
            DisplayName = displayName;
            BaseImagePath = baseImagePath;
            BaseImageName = baseImageName;
            SetDefaultImages();
        }
    }
}
