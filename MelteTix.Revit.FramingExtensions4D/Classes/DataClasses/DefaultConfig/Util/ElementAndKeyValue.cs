/*
 * Pairs a Revit element with a KeyValue in one object whose public fields stay writable; the
 * constructor stores both arguments unchecked.
 */
using Autodesk.Revit.DB;
using MelteTix.ElementExtentions.StorageClasses;

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
