using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.Revit.DB;

namespace MelteTix.CommonControls.UI.ItemsSelection
{
    /// <summary>
    /// View model of a combo box that offers Revit elements.
    /// </summary>
    public class ComboBoxRevitVM
    {
        private readonly List<Element> _elements;

        public ComboBoxRevitVM(IEnumerable<Element> elements)
        {
            _elements = elements.ToList();
            ComboBoxLoadedCommand = new CmbBoxLoadedCommand(this);
        }

        /// <summary>
        /// Bound to the combo box's Loaded event; loads it with this view model's elements.
        /// </summary>
        public ICommand ComboBoxLoadedCommand { get; }

        public bool CanBeLoaded => _elements.Count > 0;

        /// <summary>
        /// Fills the combo box given with the elements.
        /// </summary>
        public void ComboRevitElements_Loaded(object comboBox)
        {
            if (comboBox is ComboBox cmb)
                cmb.ItemsSource = _elements;
        }
    }
}
