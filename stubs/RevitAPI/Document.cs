// Stand-in for the Revit host (not Revit): a document is an in-memory list of its elements.
namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal readonly List<Element> Elements = new();

        public Document()
        {
            Create = new Creation.Document(this);
        }

        public Creation.Document Create { get; }

        public Element GetElement(ElementId id) => Elements.FirstOrDefault(e => e.Id.Equals(id));

        internal ElementId Register(Element element)
        {
            Elements.Add(element);
            return new ElementId(Elements.Count);
        }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();
    }
}
