/*
 * Orders ListViewFieldsOrderListClass entries by defaultIndex, ascending.
 */
using System.Collections.Generic;

namespace MelteTix.Revit.Extentions.Common.Controls
{
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            // Equal defaultIndex values compare as 0, and a null entry throws.
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }
}
