using Autodesk.Revit.DB;
using MelteTix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.Symbols;

/// <summary>
/// Gives the family type of a custom join item for the layer widths of the join.
/// </summary>
public interface IFamilySymbolAndDimensionDataProvider
{
    FamilySymbolAndDimensionData GetCustomItemSymbol(CustomJoinItemWithType groupItem, Document doc, double coreLayerWidth, double connectingLayerWidth);
}
