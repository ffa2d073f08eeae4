/*
 * Sets up a tab that hands its add and remove callbacks and its can-add and can-remove checks
 * unchanged to MouseMoveChangeImageTabBase, then gives it its own tag and image for the point end
 * faces tree.
 */
using System.Runtime.InteropServices;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Wpf.Extensions.EventsHandlers.WeakAction;


namespace MelteTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointEndFacesTab : MouseMoveChangeImageTabBase
{

    /// <summary>
    /// P/Invoke to GDI DeleteObject, which frees a GDI handle such as a bitmap and returns true on
    /// success.
    /// </summary>
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);
    public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab,
        canRemoveTab)
    {
        TAG = nameof(PointEndFacesTab);
        // The resource must exist under whatever name LocalizedFileNameProvider returns, because
        // that name is appended to this assembly's pack URI folder.
        TabInnerImage =
            $@"pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\{LocalizedFileNameProvider.GetLocalizedFileName(
                "PointEndFacesTree_Tab1_2D_X.png")}";
    }

}
