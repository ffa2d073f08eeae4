using System;
using System.Collections.Generic;
using System.Linq;
using MelteTix.Revit.InsertExtensions.Model.Base;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.InsertExtensions.Searching.ElementSearchers;

/// <summary>
/// Finds the elements with a location line in the host's own document.
/// </summary>
public class DocumentElementSearcher : IElementSearcher
{
	public IEnumerable<Tuple<Element, Transform>> FindElementsAround(ElementHost host)
	{
		return new FilteredElementCollector(host.Element.Document).OfClass(typeof(Element)).ToElements()
			.Where(e => e.Location is LocationCurve && !e.Id.Equals(host.Element.Id))
			.Select(e => Tuple.Create(e, Transform.Identity));
	}
}
