using Autodesk.Revit.DB;

namespace MelteTix.ElementUtils
{
    public static class CollectorUtils
    {
        /// <summary>
        /// Every element of the document that is of the class given.
        /// </summary>
        public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
        }
    }
}
