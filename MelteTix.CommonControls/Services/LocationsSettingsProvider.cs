using System.IO;
using System.Xml.Serialization;

namespace MelteTix.CommonControls.Services
{
    /// <summary>
    /// Reads and writes the locations settings file of a repository directory.
    /// </summary>
    public class LocationsSettingsProvider
    {
        private const string FileName = "ConfigurationFilesLocations.xml";
        private readonly string _directoryPath;
        private readonly string _initialPersonalPath;

        public LocationsSettingsProvider(string directoryPath, string initialPersonalPath)
        {
            _directoryPath = directoryPath;
            _initialPersonalPath = initialPersonalPath;
        }

        private string FilePath => Path.Combine(_directoryPath, FileName);

        /// <summary>
        /// The directory's settings; created, with the personal path as their one location, when it has none yet.
        /// </summary>
        public LocationsSettings Load()
        {
            if (File.Exists(FilePath))
            {
                using var reader = File.OpenRead(FilePath);
                return (LocationsSettings)new XmlSerializer(typeof(LocationsSettings)).Deserialize(reader);
            }

            var settings = new LocationsSettings();
            if (_initialPersonalPath != null)
            {
                settings.Configs.Add(_initialPersonalPath);
                settings.ActiveLocation = _initialPersonalPath;
                Save(settings);
            }
            return settings;
        }

        public void Save(LocationsSettings settings)
        {
            if (_directoryPath != string.Empty)
                Directory.CreateDirectory(_directoryPath);
            using var writer = File.Create(FilePath);
            new XmlSerializer(typeof(LocationsSettings)).Serialize(writer, settings);
        }
    }
}
