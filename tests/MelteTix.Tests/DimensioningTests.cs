using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MelteTix.ElementExtentions;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using MelteTix.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace MelteTix.Tests
{
    public class DimensioningTests
    {
        [Fact]
        public void SingleElementMeasurer_DimensionsBeamLengthInGivenOrActiveView()
        {
            var doc = new Document();
            var beam = new FamilyInstance(doc) { Location = new LocationCurve(Line.CreateBound(new XYZ(1, 2, 0), new XYZ(1, 12, 0))) };
            var view = new View(doc);
            var active = new View(doc);
            var type = new DimensionType(doc);
            var container = new DocumentContainer { UiDoc = new UIDocument(doc) { ActiveView = active } };
            var rule = new ElementMeasureRule { DimensionType = type };
            var repository = new DimensionTypesRepository(doc);

            var inView = new SingleElementMeasurerGeneric(container, rule, repository, view).Measure(beam).Single();
            var inActive = new SingleElementMeasurerGeneric(container, rule, repository, null).Measure(beam).Single();

            Assert.Equal(10, inView.Value.Value, 9);
            Assert.Same(type, inView.DimensionType);
            Assert.Same(view, inView.View);
            Assert.Same(doc, inView.Document);
            Assert.Same(active, inActive.View);
            Assert.Null(new SingleElementMeasurerGeneric(container, rule, repository, view).Measure(null));
        }

        [Fact]
        public void ParallelLinesComparer_GroupsByDirection()
        {
            var o = XYZ.Zero;
            var lines = new[]
            {
                Line.CreateBound(o, new XYZ(1, 0, 0)),
                Line.CreateBound(new XYZ(5, 5, 0), new XYZ(-3, 5, 0)),
                Line.CreateBound(o, new XYZ(0, 2, 0)),
                Line.CreateBound(o, new XYZ(1, 1, 0)),
                Line.CreateBound(new XYZ(2, 2, 0), o),
            };
            var comparer = new ParallelLinesDirectionEqualityComparer();

            var groups = lines.GroupBy(l => l, comparer).Select(g => g.Count()).ToList();

            Assert.Equal(new[] { 2, 1, 2 }, groups);
            Assert.False(comparer.Equals(lines[0], lines[2]));
            Assert.Equal(comparer.GetHashCode(lines[3]), comparer.GetHashCode(lines[4]));
        }

        [Fact]
        public void MeasurementBase_StartsEmptyAndMovesItsLine()
        {
            var measurement = new MeasurementBase();
            Assert.Equal(0, measurement.References.Size);
            Assert.True(measurement.Direction.IsZeroLength());
            Assert.False(measurement.IsSlopedStrFraming());

            measurement.MeasureLine = Line.CreateBound(XYZ.Zero, new XYZ(4, 0, 0));
            measurement.MoveTo(new XYZ(2, 3, 0));
            Assert.True(measurement.MeasureLine.GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 3, 0)));
            Assert.True(measurement.MeasureLine.GetEndPoint(1).IsAlmostEqualTo(new XYZ(4, 3, 0)));

            measurement.MeasurementCategoryType = MeasurementCategory.Sloped;
            Assert.True(measurement.IsSlopedStrFraming());
        }
    }
}
