namespace MelteTix.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// How the end of a frame is made.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X,
    }
}
