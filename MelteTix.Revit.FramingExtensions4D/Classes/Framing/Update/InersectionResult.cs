/*
 * Pairs a Revit XYZ point with a flag, both stored as given by the constructor and left public and
 * writable afterwards.
 */
using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class InersectionResult
    {
        public XYZ Point;
        /// <summary>
        /// Set only from the constructor argument; nothing in this class reads it.
        /// </summary>
        public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

        public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
        {
            this.Point = point;
            this.DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
        }
    }
}
