/*
 * Holds a list of selectable configuration entries, each wrapping a display model shown by its
 * Name, for choosing configurations to sort elements by sort mark.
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
    public class SortElementsBySortMarkConfiguration
    {
        /// <summary>
        /// Starts as an empty list, but the public setter lets callers replace it, including with
        /// null.
        /// </summary>
        public List<PersistableConfigurationSelectItemModel> Items { get; set; } = new List<PersistableConfigurationSelectItemModel>();

        public SortElementsBySortMarkConfiguration()
        {
        }
    }
}
