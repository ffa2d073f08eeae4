namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils {
  public static class MitterByParameters {
    private const double AngleTolerance = 1e-6;

    /// <summary>
    /// Whether a pitch (degrees) of a top or bottom plate segment is a right angle.
    /// </summary>
    public static bool IsAngle90(double pitch, bool bottom) {
      return Math.Abs(Math.Abs(pitch) - 90) <= AngleTolerance;
    }
  }
}
