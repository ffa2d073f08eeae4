using System.IO;
using System.Xml.Serialization;
using MelteTix.ElementExtentions.StorageClasses;

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>
    /// Settings kept serialized as text under their keys.
    /// </summary>
    public class AdditionalSerializableSettingsBase
    {
        public List<KeyValue> SerializedSettings { get; set; } = new();

        /// <summary>
        /// Keeps the value serialized (XML) under its key, replacing an earlier one.
        /// </summary>
        public void SetSerializedSetting<T>(string key, T value)
        {
            using var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            SerializedSettings.RemoveAll(x => x.Key == key);
            SerializedSettings.Add(new KeyValue { Key = key, Value = writer.ToString() });
        }
    }
}
