using Autodesk.Revit.DB;

namespace MelteTix.Geometry.Extensions
{
    public static class LineExtensions
    {
        /// <summary>
        /// The same line translated across its direction so that it passes through the point.
        /// </summary>
        public static Line MoveTo(this Line line, XYZ point)
        {
            var start = line.GetEndPoint(0);
            var toPoint = point - start;
            var offset = toPoint - line.Direction * toPoint.DotProduct(line.Direction);
            return Line.CreateBound(start + offset, line.GetEndPoint(1) + offset);
        }
    }
}
