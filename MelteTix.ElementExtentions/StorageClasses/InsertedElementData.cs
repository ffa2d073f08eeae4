/*
 * Holds a list of pairs that link a related Revit element to an inserted element; pairs are added
 * directly or built from two elements, and removed by matching the inserted element's UniqueId.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace MelteTix.ElementExtentions.StorageClasses
{
  public class InsertedElementData
  {
    public List<InsertedElementDataItem> Items;

    public InsertedElementData()
    {
      Items = new List<InsertedElementDataItem>();
    }

    public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
    {
      var categoryItem = new InsertedElementDataItem();
      categoryItem.RelatedElement = RelatedElement;
      categoryItem.InsertedElement = InsertedElement;
      AddItem(categoryItem);
      return categoryItem;
    }

    public void AddItem(InsertedElementDataItem item)
    {
      // Items is a public field that outside code can set to null, so the list is recreated before
      // adding.
      if (Items == null)
        Items = new List<InsertedElementDataItem>();

      Items.Add(item);
    }

    public void Delete(Element Inserted)
    {
      if (Items != null)
      {
        foreach (InsertedElementDataItem item in Items)
        {
          // Elements are matched by UniqueId, not by reference, and only the first match is
          // removed.
          if (item.InsertedElement.UniqueId == Inserted.UniqueId)
          {
            Items.Remove(item);
            // Returning right after Remove stops the foreach before it enumerates the changed list
            // again, which would throw.
            return;
          }
        }
      }
    }
  }
}
