using Autodesk.Revit.DB;
using MelteTix.Utilities;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// An item of a custom join with the family type it is made of.
    /// </summary>
    public class CustomJoinItemWithType
    {
        public JoinItemDefinition JoinItemDefinition { get; set; } = new();
        public JoinItemTypeDefinition TypeDefinition { get; set; } = new();
    }

    /// <summary>
    /// How a join item is placed.
    /// </summary>
    public class JoinItemDefinition
    {
        public bool Rotate90 { get; set; }
        public JoinItemRotatedPositionType RotatedPosition { get; set; }
    }

    /// <summary>
    /// The family type of a join item.
    /// </summary>
    public class JoinItemTypeDefinition
    {
        public string FamilyName { get; set; }
        public string TypeName { get; set; }
        public bool IsDepthDefinedByExternalSources { get; set; }

        /// <summary>
        /// The family type of this definition in the document; while the depth is defined by external
        /// sources, the type of that family whose Depth is the width given.
        /// </summary>
        public FamilySymbol GetSymbol(Document doc, double width)
        {
            var familyTypes = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).ToElements()
                .Cast<FamilySymbol>().Where(s => s.FamilyName == FamilyName).ToList();
            if (IsDepthDefinedByExternalSources)
                return familyTypes.FirstOrDefault(s => s.LookupParameter("Depth") is { } depth && DoubleUtilities.IsDoublesEqual(depth.AsDouble(), width));
            return familyTypes.FirstOrDefault(s => s.Name == TypeName);
        }
    }
}
