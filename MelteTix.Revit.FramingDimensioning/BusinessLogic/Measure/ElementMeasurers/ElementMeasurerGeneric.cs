using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MelteTix.Common.ValueProviders.Interfaces;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Dimensions an element's length along its location line.
    /// </summary>
    public class ElementMeasurerGeneric
    {
        private readonly UIDocument _uiDoc;
        private readonly IValueProvider<View> _viewProvider;

        public ElementMeasurerGeneric(UIDocument uiDoc)
        {
            _uiDoc = uiDoc;
        }

        public ElementMeasurerGeneric(UIDocument uiDoc, IValueProvider<View> viewProvider) : this(uiDoc)
        {
            _viewProvider = viewProvider;
        }

        public Dimensioner Dimensioner { get; } = new();

        /// <summary>
        /// Dimensions in the view given, else the provider's view, else the active view.
        /// </summary>
        public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
        {
            var dimensions = new List<Dimension>();
            if (element.Location is not LocationCurve { Curve: Line line })
                return dimensions;

            var measurement = new MeasurementBase { MeasureLine = line, Direction = line.Direction };
            measurement.References.Append(line.GetEndPointReference(0));
            measurement.References.Append(line.GetEndPointReference(1));

            var targetView = view ?? _viewProvider?.Provide() ?? _uiDoc.ActiveView;
            dimensions.Add(Dimensioner.CreateDimension(element.Document, targetView, measurement));
            return dimensions;
        }
    }
}
