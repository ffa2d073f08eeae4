/*
 * Gathers fixed names for rule configuration files, element parameters and rule parameters, plus a
 * few flags, into one class with no methods; other code reads these members directly, and its
 * static fields are shared process-wide.
 */
using MelteTix.Common;
using System.Collections.Generic;

namespace MelteTix.Revit.Extentions.VB
{
    public class GlobalConstantsIE
    {

        internal const string RulesConfigurationChangesVersion = "1.1";
        /// <summary>
        /// Both file names hold no folder part, only a bare name.
        /// </summary>
        internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
        internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

        internal const string ElementGroupingRoomNumber = "RoomNumber";

        internal const string RoomPowerParameterName = "Design Heating Load";
        internal const string ElementTypePowerParameterName = "Power";

        internal const string HostID         = "HostID";
        internal const string BeamDetailType = "Beam Detail Type";

        internal const string H3 = "H3";

        internal const string ColumnDetailType = "Column Detail Type";

        internal const string DistanceTo_ParameterName         = "Distance To";
        internal const string ConnectionRotation_ParameterName = "Connection Rotation";

        /// <summary>
        /// The only public member, so code outside this assembly can read it.
        /// </summary>
        public const string ConnectionType_RuleParameterName           = "ConnectionType";
        internal const string ConnectionType_V_RuleParameterName       = "V";
        internal const string ConnectionType_H_RuleParameterName       = "H";
        internal const string ConnectionDirection_RuleParameterName    = "ConnectionDirection";
        internal const string Connect2Category_RuleParameterName       = "Connect2Category";
        internal const string IntersectionCategory_RuleParameterName   = "IntersectionCategory";
        internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";

        internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

        /// <summary>
        /// Being const, these flags are copied into calling code at compile time, so changing them
        /// needs a rebuild.
        /// </summary>
        internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;
        internal const bool AllowVerticalElementsInSplit                = true;

        internal const string Rule_FieldName = "Rule";

        // Visible - Hidden
        internal static bool ShowAdditionalParameters = true;

        /// <summary>
        /// Not const: it starts false and any assignment is seen by every reader.
        /// </summary>
        internal static bool IsSmartHangers = false;
        /// <summary>
        /// This field is not readonly, so both the list and its items can change at runtime. Five
        /// of its eleven entries repeat the ConnectionType, ConnectionDirection, Connect2Category,
        /// IntersectionCategory and IntersectionFamilyType constant values, so renaming one needs
        /// the matching string changed here too.
        /// </summary>
        internal static List<string> SmartHangersRulesOrder = new List<string>()
        {
            "LayoutRule", "LayoutRuleValue", "Justification", "SEExtension", "SEExtensionOption", "Offset", "ConnectionType", "ConnectionDirection", "Connect2Category", "IntersectionCategory", "IntersectionFamilyType",
        };

    }
}
