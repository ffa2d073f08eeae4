/*
 * Wraps sort-and-numbering types and display models as selectable list entries, each pairing an
 * item with a selected flag. Sort entries show their text from GetDescription followed by
 * GetPostfix, which returns an empty string; configuration entries show the model's Name.
 */
using MelteTix.Common.Model;
using MelteTix.Revit.FramingExtensions4D.Classes.Library;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
   public class MultiSelectSortNumberItemModel : MultiSelectItemModel<SortAndNumberingType>
    {
        public MultiSelectSortNumberItemModel()
        {
        }
        public override string DisplayName => this.Item.GetDescription()+GetPostfix(Item);

        private string GetPostfix(SortAndNumberingType item)
        {

            return string.Empty;
        }

        /// <summary>
        /// Passes the selection flag and item to the base, with an empty string as the middle
        /// argument.
        /// </summary>
        public MultiSelectSortNumberItemModel(SortAndNumberingType item, bool isSelected) : base(isSelected, string.Empty, item)
        {
        }
    }


    public class PersistableConfigurationSelectItemModel : MultiSelectItemModel<DisplayModel>
    {
        public PersistableConfigurationSelectItemModel()
        {

        }
        public override string DisplayName => Item.Name;

        public PersistableConfigurationSelectItemModel(DisplayModel item, bool isSelected) : base(isSelected, string.Empty, item)
        {
        }


    }
}
