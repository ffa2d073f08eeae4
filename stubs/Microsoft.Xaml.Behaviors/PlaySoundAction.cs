// Stand-in for Microsoft.Xaml.Behaviors.Wpf (not served here): only what the suite constructs.
namespace Microsoft.Xaml.Behaviors.Media
{
    /// <summary>An action that plays a sound.</summary>
    public class PlaySoundAction
    {
    }
}
