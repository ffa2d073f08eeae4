/*
 * Keeps only the elements whose ALL_MODEL_MARK value is not blank, plus any AssemblyInstance,
 * returning a new list.
 */
using MelteTix.ElementExtentions;
using MelteTix.ElementUtils;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.SmartAssemblies.TMP
{
    public static class AssemblyCreationPrerequests
    {

        public static List<Element> FilterElementsValidForAssembly(List<Element> elements)
        {
            List<Element> elementsFiltered = [];
            try
            {
                // Assembly instances pass even with a blank mark.
                elementsFiltered = elements.Where(x => !string.IsNullOrWhiteSpace(ParameterUtilsAc.GetParameterValueString(x, BuiltInParameter.ALL_MODEL_MARK)) || x is AssemblyInstance).ToList();
            }
            catch (Exception) { }
            // If anything throws, nothing is assigned and the empty list is returned.
            return elementsFiltered;
        }
    }
}
