// Stand-in for the Revit host (not Revit): geometry that computes for real, with Revit's tolerance.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        internal const double Tolerance = 1e-9;

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static XYZ Zero { get; } = new(0, 0, 0);

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ operator +(XYZ a, XYZ b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator -(XYZ a) => new(-a.X, -a.Y, -a.Z);
        public static XYZ operator *(XYZ a, double k) => new(a.X * k, a.Y * k, a.Z * k);
        public static XYZ operator /(XYZ a, double k) => new(a.X / k, a.Y / k, a.Z / k);

        public double GetLength() => Math.Sqrt(DotProduct(this));
        public double DistanceTo(XYZ other) => (this - other).GetLength();
        public double DotProduct(XYZ other) => X * other.X + Y * other.Y + Z * other.Z;
        public bool IsAlmostEqualTo(XYZ other) => DistanceTo(other) <= Tolerance;
        public bool IsZeroLength() => GetLength() <= Tolerance;
        public XYZ Normalize() => IsZeroLength() ? Zero : this / GetLength();

        public XYZ CrossProduct(XYZ other) =>
            new(Y * other.Z - Z * other.Y, Z * other.X - X * other.Z, X * other.Y - Y * other.X);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public class Transform
    {
        private readonly XYZ _origin;

        private Transform(XYZ origin)
        {
            _origin = origin;
        }

        public static Transform Identity => new(XYZ.Zero);

        public XYZ OfPoint(XYZ point) => point + _origin;
    }

    public class Plane
    {
        private Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize();
            Origin = origin;
        }

        public XYZ Normal { get; }
        public XYZ Origin { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new(normal, origin);
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        public XYZ GetEndPoint(int index) => _endPoints[index];

        /// <summary>A reference to the curve's start (0) or end (1) point.</summary>
        public Reference GetEndPointReference(int index) => new(_endPoints[index]);
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }

        public XYZ Direction => (GetEndPoint(1) - GetEndPoint(0)).Normalize();

        public static Line CreateBound(XYZ start, XYZ end)
        {
            if (start.IsAlmostEqualTo(end))
                throw new ArgumentException("The start and end points are too close.");
            return new Line(start, end);
        }
    }
}
