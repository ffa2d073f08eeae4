/*
 * Constructs one throwaway instance of each listed type, which makes the runtime load their
 * assemblies and run their constructors when Load is called.
 */
using MelteTix.HelpWindow.ToolTipModlessWindow;
using MelteTix.TreeListViewControl.TreeListViewCustom;
using Ac.WpfControls;
using MelteTix.Wpf.Common;
using MelteTix.Wpf.Controls;
using MelteTix.Wpf.Extensions;
using MelteTix.Wpf.Styles;
using Microsoft.Xaml.Behaviors.Media;

namespace MelteTix.Wpf.Preload;

public static class Preloader
{
    /// <summary>
    /// プリロードする Template
    /// </summary>
    public static void Load()
    {
        // Two classes share the name WpfStylesPreload, so each is namespace-qualified.
        new Extensions.WpfStylesPreload();
        new Wpf.Styles.WpfStylesPreload();
        new Controls.Preload();
        new Common.Preload();
        new IntegerUpDown();
        new TextChangedBehavior();
        new HelpItem();
        new PlaySoundAction();
    }
}
