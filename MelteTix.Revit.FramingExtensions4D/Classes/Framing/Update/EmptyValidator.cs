/*
 * Supplies an opening-curve validator that approves every curve without examining it.
 */
using MelteTix.CollectionExtensions;
using MelteTix.Geometry.Extensions;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.Update;

public class EmptyValidator:IOpeningCurveValidator
{
    public bool IsCurveValidForFrame(Curve c)
    {
        // Even a null curve passes.
        return true;
    }
}
