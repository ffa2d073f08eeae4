using Autodesk.Revit.DB;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using MelteTix.Revit.InsertExtensions.Model;
using MelteTix.Revit.InsertExtensions.Model.Base;
using MelteTix.Revit.InsertExtensions.Searching.ElementSearchers;
using Xunit;

namespace MelteTix.Tests
{
    public class IntersectionTests
    {
        private static Element Stud(Document doc, double x, double y, double dx = 0) =>
            new FamilyInstance(doc) { Location = new LocationCurve(Line.CreateBound(new XYZ(x, y, -1), new XYZ(x + dx, y, 3))) };

        private readonly Document _doc = new();
        private readonly Line _hostLine = Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0));
        private readonly ElementHost _host;
        private readonly List<Plane> _planes = new() { Plane.CreateByNormalAndOrigin(new XYZ(1, 0, 0), new XYZ(7, 0, 0)) };
        private readonly List<XYZ> _up = new() { new XYZ(0, 0, 1) };

        public IntersectionTests()
        {
            _host = new ElementHost(new FamilyInstance(_doc) { Location = new LocationCurve(_hostLine) }, Transform.Identity);
        }

        [Fact]
        public void Finder_ReturnsStudsTheLineMeetsWithinPlanesAndDirections()
        {
            var crossing = Stud(_doc, 2, 0);
            var secondCrossing = Stud(_doc, 5, 0);
            Stud(_doc, 4, 3);
            Stud(_doc, 8, 0);
            Stud(_doc, 3, 0, 1);

            var found = new IntersectionsFinder(_host, new SDRule(), new DocumentElementSearcher()).FindIntersections(_hostLine, _planes, _up);

            Assert.Equal(new[] { crossing, secondCrossing }, found.Select(f => f.Item1).ToArray());
            Assert.True(found[1].Item4.IsAlmostEqualTo(new XYZ(5, 0, 0)));
            Assert.Same(_hostLine, found[0].Item5);

            Stud(_doc, 6, 0.05);
            var near = new IntersectionsFinder(_host, new SDRule { IntersectionMaxDistance = 0.1 }, new DocumentElementSearcher()).FindIntersections(_hostLine, _planes, _up);
            Assert.Equal(3, near.Count);
        }

        [Fact]
        public void CachedFinder_KeepsItsFirstResults()
        {
            Stud(_doc, 2, 0);
            var finder = new CachedIntersectionFinder(_host, new SDRule(), new DocumentElementSearcher());
            var first = finder.FindIntersections(_hostLine, _planes, _up);
            var around = finder.FindElementsAround();

            Stud(_doc, 5, 0);
            Assert.Equal(first.Select(f => f.Item1), finder.FindIntersections(_hostLine, new List<Plane>(), new List<XYZ>()).Select(f => f.Item1));
            Assert.Equal(around, finder.FindElementsAround());
            Assert.Single(first);

            var fresh = new CachedIntersectionFinder(_host, new SDRule(), new DocumentElementSearcher());
            Assert.Equal(2, fresh.FindIntersections(_hostLine, _planes, _up).Count);
            Assert.Equal(2, fresh.FindElementsAround().Count);
        }
    }
}
