using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Profile
{
    /// <summary>
    /// A straight segment of a wall's top or bottom profile.
    /// </summary>
    public class ProfileSegment
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        public ProfileSegment(XYZ start, XYZ end)
        {
            _start = start;
            _end = end;
        }

        public bool IsEndLeft { get; set; }
        public bool IsEndRight { get; set; }
        public bool IsTConnectionStart { get; set; }
        public bool IsTConnectionEnd { get; set; }

        /// <summary>
        /// The segment's pitch in degrees against the wall's horizontal; with rotateBySlope the up
        /// direction is bottomToTopDirection, else the Z axis.
        /// </summary>
        public double GetRealPitch(bool rotateBySlope, XYZ bottomToTopDirection)
        {
            var up = rotateBySlope ? bottomToTopDirection.Normalize() : new XYZ(0, 0, 1);
            var direction = (_end - _start).Normalize();
            var along = Math.Abs(direction.DotProduct(up));
            var across = direction.CrossProduct(up).GetLength();
            return Math.Atan2(along, across) * 180 / Math.PI;
        }
    }
}
