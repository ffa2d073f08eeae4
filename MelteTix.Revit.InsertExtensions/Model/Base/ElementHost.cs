using Autodesk.Revit.DB;

namespace MelteTix.Revit.InsertExtensions.Model.Base;

/// <summary>
/// The host element that inserts are placed on, with its transform.
/// </summary>
public class ElementHost
{
	public ElementHost(Element element, Transform transform)
	{
		Element = element;
		Transform = transform;
	}

	public Element Element { get; }
	public Transform Transform { get; }
}
