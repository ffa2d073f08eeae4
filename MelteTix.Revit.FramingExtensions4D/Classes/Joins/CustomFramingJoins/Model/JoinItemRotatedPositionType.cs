namespace MelteTix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// How a rotated join item takes its depth.
    /// </summary>
    public enum JoinItemRotatedPositionType
    {
        Manual,
        AutomaticDepthByJoining,
    }
}
