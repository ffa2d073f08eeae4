using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure
{
    /// <summary>
    /// Creates the dimension of a measurement with its dimension type.
    /// </summary>
    public class Dimensioner
    {
        public DimensionType DimensionType { get; set; }

        public Dimension CreateDimension(Document doc, View view, MeasurementBase measurement)
        {
            return doc.Create.NewDimension(view, measurement.MeasureLine, measurement.References, DimensionType);
        }
    }
}
