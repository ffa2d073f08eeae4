// Stand-in for the Revit host (not Revit): elements, ids and parameters as plain objects.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_MARK = -1001203,
    }

    public class Element
    {
        internal readonly Dictionary<BuiltInParameter, Parameter> Parameters = new();

        /// <summary>Creates the element in the document, which gives it its id.</summary>
        public Element(Document document)
        {
            Document = document;
            Id = document.Register(this);
            UniqueId = Guid.NewGuid().ToString();
        }

        public Document Document { get; }
        public ElementId Id { get; }
        public string UniqueId { get; }
        public Location Location { get; set; }

        public Parameter get_Parameter(BuiltInParameter parameterId) =>
            Parameters.TryGetValue(parameterId, out var parameter) ? parameter : null;
    }

    public class Parameter
    {
        private string _value;

        /// <summary>Adds the built-in parameter to the element.</summary>
        public Parameter(Element owner, BuiltInParameter definition)
        {
            owner.Parameters[definition] = this;
        }

        public bool Set(string value)
        {
            _value = value;
            return true;
        }

        public string AsString() => _value;
    }

    public class AssemblyInstance : Element
    {
        public AssemblyInstance(Document document) : base(document) { }
    }

    public enum StorageType
    {
        None = 0,
        Integer = 1,
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(Document document) : base(document) { }
    }
}
