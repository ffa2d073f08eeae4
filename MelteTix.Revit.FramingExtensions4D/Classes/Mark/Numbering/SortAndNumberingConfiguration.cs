/*
 * Holds the ordered list of sort-and-numbering entries. It can reorder that list so the
 * SortStrConnectionsByMark entry comes last while every other entry keeps its place.
 */
using System.Collections.Generic;
using MelteTix.Common;
using MelteTix.Common.Model;
using MelteTix.Repository.Repositories.Implementations;
using MelteTix.Revit.FramingDimensioning;
using MelteTix.Revit.FramingExtensions4D;
using MelteTix.Revit.FramingExtensions4D.Classes.Library;
using MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;



namespace MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    public class SortAndNumberingConfiguration
    {
        public List<MultiSelectSortNumberItemModel> Items { get; set; } = new List<MultiSelectSortNumberItemModel>();

        public SortAndNumberingConfiguration()
        {
        }

        /// <summary>
        /// Moves the first SortStrConnectionsByMark entry to the end, so [A, M, B] becomes [A, B,
        /// M]. Nothing changes when Items is null, has no such entry, or already ends with it.
        /// </summary>
        public void FixItemsSort()
        {
            if (Items != null)
            {
                // The null-conditional skips null entries instead of throwing, and FindIndex
                // returns only the first match, so later duplicates stay put.
                int indexOfSortByMarkIsExistpInSortOrder = Items.FindIndex(x => x?.Item == SortAndNumberingType.SortStrConnectionsByMark);


                if (indexOfSortByMarkIsExistpInSortOrder != -1)
                {
                    if (indexOfSortByMarkIsExistpInSortOrder != Items.Count - 1)
                    {
                        var itemToMoveInEnd = Items[indexOfSortByMarkIsExistpInSortOrder];
                        Items.RemoveAt(indexOfSortByMarkIsExistpInSortOrder);
                        Items.Add(itemToMoveInEnd);
                    }
                }
            }
        }

    }
}
