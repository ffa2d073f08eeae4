namespace MelteTix.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The settings a tagging batch applies to all of its elements.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
