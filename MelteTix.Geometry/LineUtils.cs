using Autodesk.Revit.DB;

namespace MelteTix.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Equal lines have the same start and the same end point, within tolerance.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
                && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }
    }
}
