/*
 * Picks the ILeftRightSetter implementation from the ridge and miter flags.
 */
using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils {
  public static class LeftRightSetterFactory {
    public static ILeftRightSetter Create(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection, bool miter, bool isertRidges, bool applyMitterOffToWallToolMitterTopBottomPlates) {
      // With ridges on, the standard setter is always returned; otherwise the no-op setter is used
      // unless miter is off and the wall-tool miter option is on.
      if (!isertRidges && (miter || !applyMitterOffToWallToolMitterTopBottomPlates)) return new EmptyLeftRightSetter();
      return new StandartLeftRightSetter(bottom, rotateBySlope, bottomToTopDirection);
    }
  }
}
