using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    public class CustomJoinItemAnalyzedData : CustomJoinItemAnalyzed
    {
        public XYZ StartPoint { get; set; }
        public XYZ EndPoint { get; set; }
        public XYZ MidPoint { get; set; }

        internal IEnumerable<XYZ> GetPoints()
        {
            // Points come back in start, middle, end order; any point left unset appears as a null
            // entry.
            return new List<XYZ> { StartPoint, MidPoint, EndPoint };
        }

        /// <summary>
        /// Checks whether the given point equals the start, middle or end point
        /// </summary>
        /// <param name="point">The point to look for</param>
        /// <returns>True if one of the points equals the given point</returns>
        public bool ContainsPoint(XYZ point)
        {
            // Stops at the first match, checking start, then middle, then end.
            return
                Geometry.PointUtils.IsTwoPointsEqual(StartPoint, point) ||
                Geometry.PointUtils.IsTwoPointsEqual(MidPoint, point) ||
                Geometry.PointUtils.IsTwoPointsEqual(EndPoint, point);
        }
    }
}
