namespace MelteTix.CommonControls.Services
{
    /// <summary>
    /// The folders where configuration files may be kept, and the one in use.
    /// </summary>
    public class LocationsSettings
    {
        public List<string> Configs { get; set; } = new();
        public string ActiveLocation { get; set; }
    }
}
