namespace MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// What a smart dimension measures.
    /// </summary>
    public enum DimensionableItemType
    {
        Unknown,
        HostedElements,
        Openings,
        ClosedLoopHoles,
        TotalDimenison,
        CutOpeningByDepth,
        CutOpeningNonStandart,
        HostedMasses,
        HostedSteelElements,
        CutHole,
        Rebar,
    }
}
