namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A family type of a layer as stored in a configuration file.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
