using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// A provider of rule parameters for one stud role, shown as a tab.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }

    /// <summary>
    /// A rule parameter provider of a stud role.
    /// </summary>
    public class RuleParameterExtendedProvider : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
    }
}
