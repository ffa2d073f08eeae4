using Autodesk.Revit.DB;

namespace MelteTix.ElementExtentions.StorageClasses
{
  public class InsertedElementDataItem
  {
    public Element RelatedElement { get; set; }
    public Element InsertedElement { get; set; }
  }
}
