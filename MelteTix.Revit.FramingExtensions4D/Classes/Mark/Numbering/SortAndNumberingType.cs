using System.ComponentModel;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    /// <summary>
    /// The criteria elements are sorted and numbered by.
    /// </summary>
    public enum SortAndNumberingType
    {
        [Description("Type")]
        SortByType,
        [Description("Length")]
        SortByLength,
        [Description("Structural connections by mark")]
        SortStrConnectionsByMark,
    }
}
