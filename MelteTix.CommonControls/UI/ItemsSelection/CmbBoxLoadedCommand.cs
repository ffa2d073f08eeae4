/*
 * Forwards a combo box's loaded notification to a view model's ComboRevitElements_Loaded,
 * preferring the view model exposed by the box's own data context and otherwise the one given at
 * construction, with CanExecute reporting that constructor view model's CanBeLoaded.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace MelteTix.CommonControls.UI.ItemsSelection
{
    internal class CmbBoxLoadedCommand : ICommand
    {
        ComboBoxRevitVM _viewModel;

        public event EventHandler CanExecuteChanged
        {
            // CanExecute is re-queried whenever CommandManager raises RequerySuggested.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public CmbBoxLoadedCommand(ComboBoxRevitVM viewModel)
        {
            this._viewModel = viewModel;
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.CanBeLoaded;
        }

        public void Execute(object parameter)
        {
            // The command parameter is expected to be the ComboBox itself.
            var cmb = parameter as ComboBox;
            var d = cmb.DataContext as ICmbBoxRevit;
            if (d != null)
                d.ComboBoxRevitVMDataContext.ComboRevitElements_Loaded(parameter);
            else
                _viewModel.ComboRevitElements_Loaded(parameter);
        }

    }
}
