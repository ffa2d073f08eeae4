using Autodesk.Revit.DB;

namespace MelteTix.ElementUtils
{
    public static class ParameterUtilsAc
    {
        /// <summary>
        /// The value of the element's built-in parameter as text; null when the element has no such parameter.
        /// </summary>
        public static string GetParameterValueString(Element element, BuiltInParameter parameter)
        {
            return element.get_Parameter(parameter)?.AsString();
        }
    }
}
