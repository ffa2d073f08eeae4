/*
 * Dialog window that hands its lifetime to the view model in DataContext: the model is told once
 * the window first loads, may veto closing, and is told when closing goes ahead.
 */
using System.ComponentModel;
using System.Windows;
using MelteTix.Wpf.Extensions.Base;
using MelteTix.Wpf.Preload;

namespace MelteTix.BimTreeCore.UI.Grouping;

/// <summary>
///     Interaction logic for SimpleSelectItemsMainWindow.xaml
/// </summary>
public partial class SimpleSelectItemsMainWindow : Window
{
    public SimpleSelectItemsMainWindow()
    {
        Preloader.Load();
        Closing += ViewClosing;
        Loaded += MainView_Loaded;
        InitializeComponent();
    }


    private void MainView_Loaded(object sender, RoutedEventArgs e)
    {
        ((ViewModelBase)DataContext).ViewLoaded();
        Loaded -= MainView_Loaded;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        var context = (ViewModelBase)DataContext;
        // A false CanClose cancels the close and keeps the window open; otherwise the Close
        // handler is detached before the model gets CloseView(true).
        if (!context.CanClose(null))
            e.Cancel = true;
        else
        {
            context.Close -= CloseView;
            context.CloseView(true);
        }
    }

    public void CloseView(bool b)
    {
        DialogResult = b;
        ((ViewModelBase)DataContext).Close -= CloseView;
        Close();
    }
}
