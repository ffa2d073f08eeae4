using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace MelteTix.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }
        public int GetHashCode(Line obj)
        {
            try
            {
                var p0 = CurveUtils.GetEndPoint(obj, 0).ToString();

                var p1 = CurveUtils.GetEndPoint(obj, 1).ToString();


                // Hashes the start and end point text joined in that order, so lines whose
                // endpoints format identically get the same hash.
                return (p0 + p1).GetHashCode();
            }
            catch { }

            // Reached only when reading or formatting an endpoint throws; falls back to the line
            // object's own hash.
            return obj.GetHashCode();
        }
    }
}
