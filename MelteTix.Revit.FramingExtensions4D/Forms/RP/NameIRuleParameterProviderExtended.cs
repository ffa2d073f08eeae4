using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace MelteTix.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A tab of the framing configuration tree with the rule parameter providers it shows.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public List<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new();
    }
}
