/*
 * Treats two Revit lines as equal by comparing only their Direction vectors through a
 * ParallelVectorEqualityComparer, ignoring where the lines lie, and hashes through that same
 * comparer so Equals and GetHashCode stay in step.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
    {
        private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

        public ParallelLinesDirectionEqualityComparer()
        {
            Initialize();
        }

        /// <summary>
        /// Public, so callers may rerun it; each call replaces the vector comparer the constructor
        /// set.
        /// </summary>
        public void Initialize()
        {
            _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
        }

        public bool Equals(Line line1, Line line2)
        {
            return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
        }

        public int GetHashCode(Line line)
        {
            return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
        }
    }
}
