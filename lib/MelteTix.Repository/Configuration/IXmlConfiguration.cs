namespace MelteTix.Repository.Configuration
{
    /// <summary>
    /// A configuration kept as an XML file.
    /// </summary>
    public interface IXmlConfiguration
    {
    }

    /// <summary>
    /// An XML configuration of type T that its repository saves and loads.
    /// </summary>
    public interface IXmlConfigurationWithPersistance<T> where T : class
    {
    }
}
