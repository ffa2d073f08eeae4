/*
 * Provides an ILeftRightSetter whose two methods do nothing, so joint handling runs without
 * setting any segment flags.
 */
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils {
  public class EmptyLeftRightSetter : ILeftRightSetter {
    public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment { }
    public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment { }
  }
}
