using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.BaseFrame;

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening provider shown over two tabs; some of its rule parameters hold nested providers.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProvider
    {
        public List<RuleParameterExtended> RuleParameters { get; set; } = new();
    }
}
