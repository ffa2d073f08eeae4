/*
 * Holds the state of one Revit dimension measurement: its line, the references it dimensions, a
 * direction and a category. The constructor seeds empty collections and a zero direction.
 */
using Autodesk.Revit.DB;
using MelteTix.Geometry.Extensions;
using System.Collections.Generic;
using MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;

namespace MelteTix.Revit.FramingDimensioning.BusinessLogic.Measure
{
    public class MeasurementBase
    {
        public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }
        public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }
        public bool FlipDimension { get; set; }
        
        public virtual Line MeasureLine { get; set; }
        public virtual ReferenceArray References { get; set; }
        public virtual Dictionary<string, Reference> DuplicateReferences { get; set; }
        public virtual XYZ Direction { get; set; }
        public MeasurementCategory MeasurementCategoryType { get; set; }
        public string Tag { get; set; }

        public MeasurementBase()
        {
            // Initialize assigns through virtual properties, so a subclass overriding their
            // setters sees these calls during base construction.
            Initialize();
        }

        private void Initialize()
        {
            References = new ReferenceArray();
            DuplicateReferences = new Dictionary<string, Reference>();
            // A zero vector stands for a direction not yet set.
            Direction = XYZ.Zero;
        }

        public virtual void MoveTo(XYZ point)
        {
            // The result of the extension call replaces the stored line.
            MeasureLine = MeasureLine.MoveTo(point);
        }

        public bool IsSlopedStrFraming()
        {
            // Only the Sloped category returns true.
            return MeasurementCategoryType == MeasurementCategory.Sloped;
        }
    }
}
