using System;
using System.Collections.Generic;
using MelteTix.Revit.InsertExtensions.Model.Base;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.InsertExtensions.Searching.ElementSearchers;

/// <summary>
/// Finds the elements around a host, each with its transform.
/// </summary>
public interface IElementSearcher
{
	IEnumerable<Tuple<Element, Transform>> FindElementsAround(ElementHost host);
}
