/*
 * Extends top cripple settings with a start offset and a virtual-header placing flag, and can be
 * seeded from an existing TopCrippleSettings through ReflectionUtils.
 */
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using MelteTix.Utilities;

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;

public class JoinedCrippleSettings : TopCrippleSettings
{
    public double StartOffset { get; set; }
    
    public bool TopCripplesPlacingByVirtualHeader { get; set; }

    public JoinedCrippleSettings()
    {
        
    }

    public JoinedCrippleSettings(TopCrippleSettings settings)
    {
        // StartOffset and TopCripplesPlacingByVirtualHeader are not on the source type, so they
        // hold 0 and false before this call.
        ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
    }
}
