using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Opening;

using Autodesk.Revit.DB;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
/// <summary>
/// Cutting plane for a plate end; Settings stays null until the first SetSetting call, unless
/// CreateOrSetToPoint carries them over from the end lengthen it is given.
/// </summary>
public class EndLengthen {
    public EndLengthenType LengthenType;
    public readonly Plane Plane;
    public AdditionalSerializableSettingsBase? Settings { get; set; }

    public EndLengthen ( Plane plane,
                         EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile ) {
        Plane = plane;
        LengthenType = lengthenType;
    }
    public EndLengthen ( XYZ normal,
                         XYZ origin,
                         EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile ) {
        Plane = Plane.CreateByNormalAndOrigin( normal, origin );
        LengthenType = lengthenType;
    }


    public static EndLengthen CreateOrSetToPoint ( EndLengthen? endLengthen,
                                                   XYZ origin,
                                                   XYZ normal,
                                                   double distance ) {
        // The plane origin moves along the normal by distance. For example, origin (0,0,0), normal
        // (1,0,0) and distance 2 give origin (2,0,0); a negative distance moves it the other way.
        return new(normal, origin + normal * distance, EndLengthenType.ExternallyLengthenedByOtherElements) { Settings = endLengthen?.Settings };
    }

    /// <summary>
    /// Sets the serialized setting.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="value">The value.</param>
    /// <remarks>
    /// Creates the underlying <see cref="AdditionalSerializableSettingsBase"/> instance when none exists yet
    /// and stores the value in it.
    /// </remarks>
    public void SetSetting<T>( string key, T value ) {
        if ( Settings == null ) {
            Settings = new ();
        }

        Settings.SetSerializedSetting( key, value );
    }
}
