#region Using Directives

using MelteTix.Revit.FramingExtensions4D.Classes.Framing.Symbols;
using MelteTix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using MelteTix.Utilities;
using Autodesk.Revit.DB;

#endregion


namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.CustomJoins;

/// <summary>
/// Provides methods for retrieving family symbols and dimension data based on specified
/// parameters and conditions.
/// </summary>
/// <remarks>This class is typically used to obtain a family symbol that matches the specified dimensions and
/// joint configuration, taking into account complex rotation and depth rules. The returned symbol may differ depending
/// on whether depth is determined by external sources and whether the connecting layer width is zero or not. This is
/// useful in scenarios involving custom joinery or framing logic where dynamic symbol selection is required.</remarks>
public class FamilySymbolAndDimensionDataProvider : IFamilySymbolAndDimensionDataProvider
{
    /// <summary>
    /// Retrieves the family symbol and dimension data for a custom joint item based on the specified parameters and document
    /// context.
    /// </summary>
    /// <remarks>This method determines the appropriate family symbol and dimension data by evaluating the joint
    /// item's type definition and rotation parameters. For complex rotations, it may temporarily adjust the
    /// dimension-defining logic to match specific joining rules. Use this method when you need to obtain a family symbol
    /// that reflects both custom joinery and dynamic dimensioning requirements.</remarks>
    /// <param name="groupItem">The custom joint item containing type definition and joining information used to select the appropriate family
    /// symbol.</param>
    /// <param name="doc">The Revit document in which the family symbol will be extracted or created.</param>
    /// <param name="coreLayerWidth">The width of the core layer, used as a reference for determining the symbol size or configuration.</param>
    /// <param name="connectingLayerWidth">The width of the connecting layer, which may influence the selection of the family symbol for complex joints.</param>
    /// <returns>An object containing the family symbol and associated dimension data that match the specified joint item and
    /// layer widths.</returns>
    public FamilySymbolAndDimensionData GetCustomItemSymbol(CustomJoinItemWithType groupItem, Document doc, double coreLayerWidth, double connectingLayerWidth)
    {
        FamilySymbolAndDimensionData customFramaingElementSymbol;

        // All three conditions must hold. A connecting layer width that is zero within the
        // utility's tolerance falls back to the core layer width, even for rotated items.
        if (groupItem.JoinItemDefinition.Rotate90 &&
            groupItem.JoinItemDefinition.RotatedPosition is JoinItemRotatedPositionType.AutomaticDepthByJoining &&
            !DoubleUtilities.IsDoublesEqual(connectingLayerWidth, 0))
        {
            // The flag lives on the shared type definition, so its old value is kept and put back
            // after the call, so later callers see their own setting.
            bool previousValue = groupItem.TypeDefinition.IsDepthDefinedByExternalSources;

            // The flag is forced on only for this one call, so the connecting layer width passed
            // below sets the depth.
            groupItem.TypeDefinition.IsDepthDefinedByExternalSources = true;
            customFramaingElementSymbol = new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, connectingLayerWidth));
            groupItem.TypeDefinition.IsDepthDefinedByExternalSources = previousValue;
        }
        else
        {
            // This covers unrotated items, other rotated positions, and joints with no connecting
            // layer. The type definition's own depth flag is left as it is.
            customFramaingElementSymbol = new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, coreLayerWidth));
        }

        return customFramaingElementSymbol;
    }
}
