/*
 * Wraps the base intersection search so each of its two searches runs at most once per instance.
 * The first call of either search stores the base result as a list, and later calls return that
 * same list without searching again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelteTix.Revit.InsertExtensions.Model.Base;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using MelteTix.Revit.InsertExtensions.Searching.ElementSearchers;
using Autodesk.Revit.DB;

// ReSharper disable InconsistentNaming

namespace MelteTix.Revit.InsertExtensions.Model;

//**********************************************************************************************************************

/// <summary>
/// Поисковик пересечений кэширующий окружающие элементы. Используется в диалоговом окне с активным динамическим моделированием
/// </summary>
public class CachedIntersectionFinder : IntersectionsFinder
{
	/// <summary>
	/// Cache for the full search results; it stays null until the first call to
	/// GetIntesectingElements.
	/// </summary>
	private List<Tuple<Element, Transform, Line, XYZ, Line>>? _cachedAroundElements;

	/// <summary>
	/// Cache for the light search results, filled separately from the full cache.
	/// </summary>
	private List<Tuple<Element, Transform>>? _cachedAroundElementsLight;

  //---------------------------------------------------------------

  /// <summary>
  /// Поисковик пересечений кэширующий окружающие элементы
  /// </summary>
  public CachedIntersectionFinder(ElementHost elementHost, SDRule rule, IElementSearcher elementSearcher) : base(elementHost, rule, elementSearcher)
  {
	}

	//---------------------------------------------------------------

  /// <summary>
  /// Получит пересекающиеся окружающие элементы
  /// </summary>
  protected override IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
	{
		// Only the arguments of the first call are used, so later calls with another line, planes
		// or directions get the first result. An empty result is stored as an empty list, not
		// null, so it is not searched again.
		if (_cachedAroundElements == null)
			_cachedAroundElements = base.GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();
		return _cachedAroundElements;
		}

	/// <summary>
	/// Works like the full search: the first call fills the cache and every later call reuses it.
	/// </summary>
	protected override IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
	{
		if (_cachedAroundElementsLight == null)
			_cachedAroundElementsLight = base.GetIntersectingElementsLight().ToList();
		return _cachedAroundElementsLight;
	}
}
