/*
 * Creates Revit dimensions for one element by handing it to ElementMeasurerGeneric. Each Measure
 * call builds a fresh measurer, bound to the stored view when one was given, sets its dimension
 * type from the rule, then passes the element, rule and view on.
 */
using System.Collections.Generic;
using MelteTix.Common.ValueProviders.Implementations;
using MelteTix.Common.ValueProviders.Interfaces;
using MelteTix.ElementExtentions;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using MelteTix.Revit.FramingDimensioning.DataAccess.Repositories;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Измеритель одиночного элемента
    /// </summary>
    public class SingleElementMeasurerGeneric :
        IElementMeasurer<Element>
    {
        /// <summary>
        /// These fields are set once in the constructor and read on every Measure call; none are
        /// null-checked, and only the view may safely be null.
        /// </summary>
        private DocumentContainer _docH;
        private ElementMeasureRule _measurementRule;
        private DimensionTypesRepository _dimensionTypeProvider;
        private View _view;

        public SingleElementMeasurerGeneric(
            DocumentContainer docH,
            ElementMeasureRule rule,
            DimensionTypesRepository dimensionTypeProvider,
            View view)
        {
            _docH = docH;
            _measurementRule = rule;
            _dimensionTypeProvider = dimensionTypeProvider;
            _view = view;
        }

        public IEnumerable<Dimension> Measure(Element item)
        {
            // This stays null when the element is null, so callers get null rather than an empty
            // sequence.
            IList<Dimension>? dimensions = null;

            if (item != null)
            {
                // Создание измерителя элемента
                var measurer = _view != null
                    ? new ElementMeasurerGeneric(_docH.UiDoc, new QuickProvider<View>(_view))
                    : new ElementMeasurerGeneric(_docH.UiDoc);
                // The dimension type is looked up through the repository by the rule's type id and
                // assigned before MeasureElement runs.
                measurer.Dimensioner.DimensionType =
                    _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);

                // Измерение элемента
                dimensions = measurer.MeasureElement(
                    item,
                    _measurementRule,
                    _view);
            }

            return dimensions;
        }
    }
}
