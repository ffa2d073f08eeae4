using System.IO;
using System.Xml.Serialization;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ObjectCopier
    {
        /// <summary>
        /// A deep copy through XML serialization; null when the copy fails.
        /// </summary>
        public static T CloneXML<T>(T source) where T : class
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using var writer = new StringWriter();
                serializer.Serialize(writer, source);
                using var reader = new StringReader(writer.ToString());
                return (T)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
