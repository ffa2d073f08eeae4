/*
 * Sets end or T-connection flags on two neighbouring profile segments when one of them joins the
 * other perpendicularly. The perpendicular segment's pitch is computed from the slope-rotation
 * flag and the bottom-to-top direction, then tested for 90 degrees with the bottom flag. A
 * 90-degree result sets the neighbour's end side; any other result sets its T-connection flag.
 */
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils {
  public class StandartLeftRightSetter : ILeftRightSetter {
    private readonly bool _bottom;
    private readonly bool _rotateBySlope;
    private readonly XYZ _bottomToTopDirection;
    /// <summary>
    /// Always true, so every call of either method sets exactly one flag.
    /// </summary>
    private readonly bool setLeftRightInPerpendicularJoins = true;

    public StandartLeftRightSetter(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection) {
      _bottom = bottom;
      _rotateBySlope = rotateBySlope;
      _bottomToTopDirection = bottomToTopDirection;
    }

    public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment {
      if (setLeftRightInPerpendicularJoins) {
        // Flags are only ever set to true here and never cleared, so flags already set on next
        // remain set.
        if (MitterByParameters.IsAngle90(current.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom)) {
          next.IsEndLeft = true;
        }
        else {
          next.IsTConnectionStart = true;
        }
      }
    }

    public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment {
      if (setLeftRightInPerpendicularJoins) {
        // Mirrors the method above: a 90-degree pitch on next marks current's right end; otherwise
        // current ends a T-connection.
        if (MitterByParameters.IsAngle90(next.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom)) {
          current.IsEndRight = true;
        }
        else {
          current.IsTConnectionEnd = true;
        }
      }
    }
  }
}
