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
        public string Name { get; set; }

        internal readonly Dictionary<string, Parameter> NamedParameters = new();

        public Parameter get_Parameter(BuiltInParameter parameterId) =>
            Parameters.TryGetValue(parameterId, out var parameter) ? parameter : null;

        public Parameter LookupParameter(string name) =>
            NamedParameters.TryGetValue(name, out var parameter) ? parameter : null;
    }

    public class Parameter
    {
        private string _value;
        private double _doubleValue;

        /// <summary>Adds the built-in parameter to the element.</summary>
        public Parameter(Element owner, BuiltInParameter definition)
        {
            owner.Parameters[definition] = this;
        }

        /// <summary>Adds the named (family or shared) parameter to the element.</summary>
        public Parameter(Element owner, string name)
        {
            owner.NamedParameters[name] = this;
        }

        public bool Set(string value)
        {
            _value = value;
            return true;
        }

        public bool Set(double value)
        {
            _doubleValue = value;
            return true;
        }

        public string AsString() => _value;
        public double AsDouble() => _doubleValue;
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

        public string FamilyName { get; set; }
    }
}
