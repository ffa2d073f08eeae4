using System;
using System.Collections.Generic;
using System.Linq;
using MelteTix.Revit.InsertExtensions.Model.Base;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using MelteTix.Revit.InsertExtensions.Searching.ElementSearchers;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.InsertExtensions.Model;

/// <summary>
/// Finds the elements around a host whose location line an intersection line meets.
/// </summary>
public class IntersectionsFinder
{
	private const double Tolerance = 1e-9;

	private readonly ElementHost _elementHost;
	private readonly SDRule _rule;
	private readonly IElementSearcher _elementSearcher;

	public IntersectionsFinder(ElementHost elementHost, SDRule rule, IElementSearcher elementSearcher)
	{
		_elementHost = elementHost;
		_rule = rule;
		_elementSearcher = elementSearcher;
	}

	/// <summary>
	/// The elements whose location line the intersection line meets inside the planes and along one of the
	/// directions: element, transform, its location line, the meeting point and the intersection line.
	/// </summary>
	public List<Tuple<Element, Transform, Line, XYZ, Line>> FindIntersections(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
	{
		return GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();
	}

	/// <summary>
	/// The elements around the host, with their transforms.
	/// </summary>
	public List<Tuple<Element, Transform>> FindElementsAround()
	{
		return GetIntersectingElementsLight().ToList();
	}

	protected virtual IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
	{
		foreach (var (element, transform) in GetIntersectingElementsLight())
		{
			if (element.Location is not LocationCurve { Curve: Line line })
				continue;
			var placed = Line.CreateBound(transform.OfPoint(line.GetEndPoint(0)), transform.OfPoint(line.GetEndPoint(1)));
			if (intersectionSearchDirections.Count > 0 && !intersectionSearchDirections.Any(d => IsParallel(d, placed.Direction)))
				continue;
			var (onIntersection, onElement) = ClosestPoints(intersectionLine, placed);
			if (onIntersection.DistanceTo(onElement) > Math.Max(_rule.IntersectionMaxDistance, Tolerance))
				continue;
			if (elementPlanes.Any(p => (onIntersection - p.Origin).DotProduct(p.Normal) > Tolerance))
				continue;
			yield return Tuple.Create(element, transform, placed, onIntersection, intersectionLine);
		}
	}

	protected virtual IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
	{
		return _elementSearcher.FindElementsAround(_elementHost);
	}

	private static bool IsParallel(XYZ a, XYZ b) => a.Normalize().CrossProduct(b).GetLength() <= Tolerance;

	/// <summary>
	/// The closest points of two segments, the first on a, the second on b.
	/// </summary>
	private static (XYZ, XYZ) ClosestPoints(Line a, Line b)
	{
		XYZ p = a.GetEndPoint(0), q = b.GetEndPoint(0);
		XYZ d1 = a.GetEndPoint(1) - p, d2 = b.GetEndPoint(1) - q, r = p - q;
		double aa = d1.DotProduct(d1), ee = d2.DotProduct(d2), f = d2.DotProduct(r), c = d1.DotProduct(r), bb = d1.DotProduct(d2);
		var denominator = aa * ee - bb * bb;
		var s = denominator > Tolerance ? Clamp((bb * f - c * ee) / denominator) : 0;
		var t = (bb * s + f) / ee;
		if (t < 0 || t > 1)
		{
			t = Clamp(t);
			s = Clamp((t * bb - c) / aa);
		}
		return (p + d1 * s, q + d2 * t);
	}

	private static double Clamp(double value) => Math.Max(0, Math.Min(1, value));
}
