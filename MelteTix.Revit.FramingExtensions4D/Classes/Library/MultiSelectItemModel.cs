namespace MelteTix.Revit.FramingExtensions4D.Classes.Library
{
    /// <summary>
    /// An item of a multi-selection list.
    /// </summary>
    public class MultiSelectItemModel<T>
    {
        private readonly string _name;

        public MultiSelectItemModel()
        {
        }

        public MultiSelectItemModel(bool isSelected, string name, T item)
        {
            IsSelected = isSelected;
            _name = name;
            Item = item;
        }

        public T Item { get; set; }
        public bool IsSelected { get; set; }

        public virtual string DisplayName => _name;
    }
}
