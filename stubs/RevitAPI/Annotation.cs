// Stand-in for the Revit host (not Revit): views, references and the dimensions created in them.
namespace Autodesk.Revit.DB
{
    public class Location
    {
    }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve)
        {
            Curve = curve;
        }

        public Curve Curve { get; }
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document) : base(document) { }
    }

    public class View : Element
    {
        public View(Document document) : base(document) { }
    }

    public class DimensionType : Element
    {
        public DimensionType(Document document) : base(document) { }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document) { }
    }

    /// <summary>A reference to a point of the model.</summary>
    public class Reference
    {
        public Reference(XYZ globalPoint)
        {
            GlobalPoint = globalPoint;
        }

        public XYZ GlobalPoint { get; }
    }

    public class ReferenceArray : List<Reference>
    {
        public int Size => Count;
        public void Append(Reference reference) => Add(reference);
    }

    public class Dimension : Element
    {
        internal Dimension(Document document, View view, Line curve, ReferenceArray references, DimensionType type)
            : base(document)
        {
            View = view;
            Curve = curve;
            References = references;
            DimensionType = type;
        }

        public View View { get; }
        public Line Curve { get; }
        public ReferenceArray References { get; }
        public DimensionType DimensionType { get; set; }

        /// <summary>The distance between the outer references, measured along the dimension line.</summary>
        public double? Value
        {
            get
            {
                var along = References.Select(r => r.GlobalPoint.DotProduct(Curve.Direction)).ToList();
                return along.Max() - along.Min();
            }
        }
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    /// <summary>Creates elements in a document.</summary>
    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document)
        {
            _document = document;
        }

        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            if (references.Size < 2)
                throw new ArgumentException("A dimension needs at least two references.");
            return new Dimension(_document, view, line, references, dimensionType);
        }
    }
}

namespace Autodesk.Revit.UI
{
    using Autodesk.Revit.DB;

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
        public View ActiveView { get; set; }
    }
}
