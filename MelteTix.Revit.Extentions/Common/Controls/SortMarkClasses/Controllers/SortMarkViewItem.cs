/*
 * Holds one item's current and new mark with four sort mark id strings, and formats all six into
 * one line.
 */
using System;

namespace MelteTix.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public class SortMarkViewItem
    {
        /// <summary>
        /// Current mark
        /// </summary>
        public string CurrentMark { get; set; }

        /// <summary>
        /// New mark
        /// </summary>
        public string NewMark { get; set; }
        /// <summary>
        /// These ids are unvalidated strings; a null one prints as empty text in ToString.
        /// </summary>
        public string SortMarkId { get; set; }
        public string LastSortMarkId { get; set; }
        public string CalculatedSortMarkId { get; set; }
        public string LastCalculatedSortMarkId { get; set; }

        public override string ToString()
        {
            // The calculated ids are labelled here as indexes, not as sort mark ids.
            return $"CurrentMark : {CurrentMark}, New Mark : {NewMark}, " +
                $"Sort Mark Id : {SortMarkId}, Last Sort Mark Id : {LastSortMarkId}, " +
                $"Calculated Index : {CalculatedSortMarkId}, Last Calculated Index : {LastCalculatedSortMarkId}";
        }
    }
}
