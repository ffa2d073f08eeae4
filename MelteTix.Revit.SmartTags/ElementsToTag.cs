/*
 * Bundles a view, the elements to tag in it and a tagging configuration as settable properties,
 * with no logic of its own.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using MelteTix.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

namespace MelteTix.Revit.SmartTags;

#region TaggingEvents

class ElementsToTag
{
    public View View { get; set; }
    /// <summary>
    /// Stays null until assigned, since nothing here creates the list.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
#endregion
