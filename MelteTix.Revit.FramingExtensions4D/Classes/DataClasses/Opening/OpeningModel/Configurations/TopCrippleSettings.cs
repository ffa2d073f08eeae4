namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>
    /// How cripples are placed above an opening.
    /// </summary>
    public class TopCrippleSettings
    {
        public bool PlaceTopCripples { get; set; }
        public double Spacing { get; set; }
    }
}
