namespace MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The advanced CNC export configuration whose tabs refresh their pictures from it.
    /// </summary>
    public class AdvancedConfigVM
    {
    }

    /// <summary>
    /// Which advanced export settings are shown.
    /// </summary>
    public class AdvancedExportSettingsVisibility
    {
    }
}
