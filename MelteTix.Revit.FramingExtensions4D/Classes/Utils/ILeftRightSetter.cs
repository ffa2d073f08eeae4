using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils {
  /// <summary>
  /// Sets the left / right and T-connection flags of two neighbouring profile segments.
  /// </summary>
  public interface ILeftRightSetter {
    void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment;
    void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment;
  }
}
