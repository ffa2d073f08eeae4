namespace MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    /// <summary>
    /// A numbering setup, kept in the numbering setups repository.
    /// </summary>
    public class NumberingSetupConfiguration
    {
    }
}
