using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.Symbols;

/// <summary>
/// A family type chosen for a framing element.
/// </summary>
public class FamilySymbolAndDimensionData
{
    public FamilySymbolAndDimensionData(FamilySymbol symbol)
    {
        Symbol = symbol;
    }

    public FamilySymbol Symbol { get; }
}
