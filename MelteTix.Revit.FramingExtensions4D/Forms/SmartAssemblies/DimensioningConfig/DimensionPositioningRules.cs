namespace MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// How dimension lines are placed.
    /// </summary>
    public enum DimensionPositioningRules
    {
        Standard,
        TopLevelAnchoring,
        NoRule,
    }
}
