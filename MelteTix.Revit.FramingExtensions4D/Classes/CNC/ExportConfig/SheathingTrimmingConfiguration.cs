namespace MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The sheathing trimming configurations of a CNC export.
    /// </summary>
    public class SheathingTrimmingConfiguration
    {
        public List<SheetingTrimmingConfig> ConfigItems { get; set; } = new();
    }

    /// <summary>
    /// One sheathing trimming configuration and the layers it is valid for.
    /// </summary>
    public class SheetingTrimmingConfig
    {
        public string Uid { get; set; }
        public LayersUtilization ValidForLayers { get; set; } = new();
    }

    /// <summary>
    /// Which sheathing layers, by index, are used.
    /// </summary>
    public class LayersUtilization
    {
        public List<bool> UtilizedLayers { get; set; } = new();

        /// <summary>
        /// Uses the layers that were not used, and drops the ones that were.
        /// </summary>
        public void InverseUtilizedLayers()
        {
            UtilizedLayers = UtilizedLayers.Select(used => !used).ToList();
        }
    }
}
