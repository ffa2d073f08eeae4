/*
 * Holds a Revit dimension and an independent tag together, so both can be handled as one value.
 */
using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{

    public class DimensionAndTag
    {
        public Dimension Dimension { get; set; }
        public IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both arguments as given, without checks, so either property can end up null.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
    }
}
