namespace MelteTix.CommonControls.UI.ItemsSelection
{
    /// <summary>
    /// A data context that holds the view model of a Revit elements combo box.
    /// </summary>
    public interface ICmbBoxRevit
    {
        ComboBoxRevitVM ComboBoxRevitVMDataContext { get; }
    }
}
