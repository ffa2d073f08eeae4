namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// The rule parameters of one nogging block, numbered from 1.
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        public string GetIndexString() => " " + (Index + 1);
    }
}
