namespace MelteTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
    /// <summary>
    /// A smart details rule: how far apart two element lines may pass and still be taken as meeting.
    /// </summary>
    public class SDRule
    {
        public double IntersectionMaxDistance { get; set; }
    }
}
