using Autodesk.Revit.DB.Structure;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace MelteTix.Example
{
    /// <summary>
    /// Does the host's part: sets the framing tool state as the add-in's start would, then prints the sheathing
    /// configuration tree and the folder of the framing configurations.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.StructuralMaterialType = StructuralMaterialType.Wood;

            var tree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(new SheathingConfigurationVM());
            foreach (var node in tree.TreeNodes)
            {
                var tabs = node.TabsProvider.Where(t => t.IsVisible).Select(t => t.DisplayName);
                Console.WriteLine($"{node.Name}{(node.IsVisible ? "" : " (hidden)")}: {string.Join(" | ", tabs)}");
            }

            Console.WriteLine("Framing configurations: " + ConfigurationRepositoryPathUtils.GetPathToFramingConfigurations());
        }
    }
}
