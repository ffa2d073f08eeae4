using Autodesk.Revit.DB.Structure;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// State of the framing tool, set by the program that loads it.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE { get; set; }
        public static StructuralMaterialType StructuralMaterialType { get; set; } = StructuralMaterialType.Wood;
        public static string CommonSettingFolderName { get; set; } = "Common Settings";

        public static bool IsSteelTool() => StructuralMaterialType == StructuralMaterialType.Steel;
        public static bool IsConcreteTool() => StructuralMaterialType == StructuralMaterialType.Concrete;
        public static bool IsRoof() => FRAME_HOST_TYPE == FrameHostType.RoofFrame;

        /// <summary>
        /// The caption of the host the tool frames.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FrameHostType.FloorFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case FrameHostType.RoofFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }
    }

    /// <summary>
    /// Settings of the framing tool, set by the program that loads it.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        public static bool OPEN_ALL_TREE { get; set; }
    }

    /// <summary>
    /// Parameters of the framing product, set by the program that loads it.
    /// </summary>
    public static class GLOBAL_PARAMETERS
    {
        public static bool IsTruss { get; set; }
        public static string CONF_PREFIX { get; set; } = string.Empty;
    }
}
