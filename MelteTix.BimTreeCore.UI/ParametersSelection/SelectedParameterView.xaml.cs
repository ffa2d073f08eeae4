/*
 * Code-behind for the parameter selection view; key presses in the available and selected
 * parameter grids are passed to SelectRowByKeyPress.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using MelteTix.Common.ExtensionMethods.DataGridWithDisplayModel;

namespace MelteTix.BimTreeCore.UI.ParametersSelection;

/// <summary>
/// Interaction logic for SelectedParameterView.xaml
/// </summary>
public partial class SelectedParameterView : UserControl
{
    public SelectedParameterView()
    {
        InitializeComponent();
    }

    private void AvailableParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            // Only the key is passed on, so the event is never marked handled here and keeps
            // routing; any exception is discarded.
            if (sender is DataGrid grid) grid.SelectRowByKeyPress(e.Key);
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private void SelectedParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (sender is DataGrid grid) grid.SelectRowByKeyPress(e.Key);
        }
        catch (Exception)
        {
            // ignored
        }
    }
}
