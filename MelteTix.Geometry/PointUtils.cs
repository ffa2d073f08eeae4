using Autodesk.Revit.DB;

namespace MelteTix.Geometry
{
    public static class PointUtils
    {
        /// <summary>
        /// Whether the two points are the same within tolerance; false when either is null.
        /// </summary>
        public static bool IsTwoPointsEqual(XYZ point1, XYZ point2)
        {
            return point1 != null && point2 != null && point1.IsAlmostEqualTo(point2);
        }
    }
}
