namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.BaseFrame
{
    /// <summary>
    /// A rule parameter and its value.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }
}
