namespace MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    /// <summary>
    /// A numbering setup: the sort and numbering criteria and the sort-mark configurations.
    /// </summary>
    public class NumberingSetupConfiguration
    {
        public SortAndNumberingConfiguration SortAndNumbering { get; set; } = new();
        public SortElementsBySortMarkConfiguration SortElementsBySortMark { get; set; } = new();
    }
}
