using Autodesk.Revit.UI;

namespace MelteTix.ElementExtentions
{
    /// <summary>
    /// Holds the document the user works in.
    /// </summary>
    public class DocumentContainer
    {
        public UIDocument UiDoc { get; set; }
    }
}
