/*
 * Holds one ListView item together with its current position, its default position and a checked
 * flag, all set through the constructor.
 */
using System.Windows.Forms;

namespace MelteTix.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex;
        /// <summary>
        /// defaultIndex is the key that ListViewItemSorterForDefaultIndexes orders by.
        /// </summary>
        public int defaultIndex;

        public bool check;

        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }
}
