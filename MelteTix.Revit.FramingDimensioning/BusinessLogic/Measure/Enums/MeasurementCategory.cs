namespace MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure.Enums
{
    /// <summary>
    /// How a measurement lies; a new measurement is straight.
    /// </summary>
    public enum MeasurementCategory
    {
        Straight,
        Sloped,
    }
}
