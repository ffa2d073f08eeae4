namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    /// <summary>
    /// An item of a custom join after analysis.
    /// </summary>
    public class CustomJoinItemAnalyzed
    {
    }
}
