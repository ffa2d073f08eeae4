using Autodesk.Revit.DB;
using MelteTix.Geometry;
using MelteTix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using MelteTix.GeometryAnalyzer.Models;
using Xunit;

namespace MelteTix.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void LineComparer_KeepsOneOfEqualLinesAndReversedOnes()
        {
            var a = new XYZ(0, 0, 0);
            var b = new XYZ(10, 0, 0);
            var lines = new[] { Line.CreateBound(a, b), Line.CreateBound(a, b + new XYZ(1e-12, 0, 0)), Line.CreateBound(b, a) };

            var distinct = lines.Distinct(new LineComparer()).ToList();

            Assert.Equal(2, distinct.Count);
            Assert.Same(lines[0], distinct[0]);
            Assert.Same(lines[2], distinct[1]);
        }

        [Fact]
        public void CutsPrecollectorEmpty_ReturnsItsOwnCuts()
        {
            var collector = new CutsPrecollectorEmpty();
            collector.Cuts.Add(new CutInfo());

            var cuts = collector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() });

            Assert.Same(collector.Cuts, cuts);
            Assert.Single(cuts);
        }
    }
}
