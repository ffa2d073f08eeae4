namespace MelteTix.GeometryAnalyzer.Models
{
    /// <summary>
    /// A face of a parsed element.
    /// </summary>
    public class FaceInfo
    {
    }
}
