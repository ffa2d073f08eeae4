using Autodesk.Revit.DB.Structure;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Forms;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using MelteTix.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace MelteTix.Tests
{
    public class ConfigurationTreeTests
    {
        private const string Pack = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        public ConfigurationTreeTests()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.StructuralMaterialType = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        [Fact]
        public void PartTree_BuildsNodesInOrderBoundToSettings()
        {
            var vm = new PartConfigurationVM();
            var tree = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(vm);

            Assert.Equal(new[] { "SheatingDimensions", "SheathingLayout", "DivisionProfile", "SheathingMark", "Opening", "LOutterCornerInner",
                "LOutterCornerInner", "FConnection", "TConnection", "SheathingCncNailing" }, tree.TreeNodes.Select(n => n.Tag));
            Assert.Equal(new[] { "Part Dimensions", "Part Layout", "Division Profile", "Mark", "Opening", "L Connection", "V Connection",
                "Free End Connection", "T Connection", "CNC Nailing" }, tree.TreeNodes.Select(n => n.Name));
            Assert.Equal(Pack + "NonSheathingParts\\Images\\Tree\\paneling dimensions.png", tree.TreeNodes[0].ImageResourceName);
            Assert.Same(vm.SplitSettings, tree.TreeNodes[1].TabsProvider[1].Data);
            Assert.NotNull(vm.SplitSettings.SplitS);
            Assert.Same(vm.LConnectionSettings.InnerCorner, tree.TreeNodes[5].TabsProvider[0].Data);
            Assert.Same(vm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings, tree.TreeNodes[7].TabsProvider[2].Data);
            Assert.Equal("V Connection - Outer Corner", vm.VConnectionSettings.OuterCorner.DisplayName);
            Assert.Equal("V Connection", vm.VConnectionSettings.DisplayName);
            Assert.True(tree.TreeNodes[5].IsVisible);
            Assert.False(tree.TreeNodes[9].IsVisible);
            Assert.Equal(tree.TreeNodes[1].TabsProvider, tree.TreeNodes[1].VerticalListViewItems);

            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            GLOBAL_STATE.StructuralMaterialType = StructuralMaterialType.Steel;
            var floor = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(new PartConfigurationVM());
            Assert.Equal(Pack + "NonSheathingParts\\ImagesFloorMetal\\Tree\\LConnectionTree.png", floor.TreeNodes[5].ImageResourceName);
            Assert.Equal(new[] { false, false, true, false, false }, new[] { 5, 6, 7, 8, 9 }.Select(i => floor.TreeNodes[i].IsVisible).ToArray());

            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            GLOBAL_STATE.StructuralMaterialType = StructuralMaterialType.Wood;
            var open = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(new PartConfigurationVM());
            Assert.True(open.TreeNodes[5].IsVisible && open.TreeNodes[9].IsVisible);
            Assert.Equal(Pack + "NonSheathingParts\\ImagesFloorWood\\Tree\\floor paneling L connection.png", open.TreeNodes[5].ImageResourceName);
        }

        [Fact]
        public void SheathingTree_HasInnerAndOuterTabs()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            var vm = new SheathingConfigurationVM();
            var tree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(vm);

            Assert.Equal(10, tree.TreeNodes.Count);
            Assert.Equal(Pack + "ImagesFloorWood\\Tree\\roof sheathing layout.png", tree.TreeNodes[1].ImageResourceName);
            Assert.Equal(new[] { "Inner Sheathing", "Outer Sheathing" }, tree.TreeNodes[1].TabsProvider.Select(t => t.DisplayName));
            Assert.Same(vm.SheatingLayoutSettings.OuterSheathing, tree.TreeNodes[1].TabsProvider[1].Data);
            Assert.Same(vm.AdditionalOpeningOffsets.InnerSheathing, tree.TreeNodes[4].TabsProvider[0].Data);
            Assert.Same(vm.LConnectionSettings.InnerCornerOuterSheatingSettings, tree.TreeNodes[5].TabsProvider[3].Data);
            Assert.Same(vm.TConnectionSettings.Settings, tree.TreeNodes[8].TabsProvider[0].Data);
            Assert.Equal("V Connection", vm.VConnectionSettings.DisplayName);
            Assert.Equal("V Connection - Inner Corner, Inner Sheathing", vm.VConnectionSettings.InnerCornerInnerSheatingSettings.DisplayName);
            Assert.False(tree.TreeNodes[5].IsVisible);
            Assert.False(tree.TreeNodes[7].TabsProvider[0].IsVisible);
            Assert.True(tree.TreeNodes[7].TabsProvider[2].IsVisible);
        }

        [Fact]
        public void Visibility_NodesAndTabsFollowFlagsButHostTypeStays()
        {
            var vm = new SheathingConfigurationVM();
            var tree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(vm);
            vm.VisibilitySettings.IsOuterSheathingVisible = false;
            vm.VisibilitySettings.IsLConnectionVisible = false;
            Assert.False(tree.TreeNodes[1].TabsProvider[1].IsVisible);
            Assert.True(tree.TreeNodes[1].TabsProvider[0].IsVisible);
            Assert.False(tree.TreeNodes[5].IsVisible);
            Assert.True(tree.TreeNodes[6].IsVisible);

            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var part = new PartConfigurationVM();
            var floorTree = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(part);
            part.VisibilitySettings.IsOpeningVisible = false;
            Assert.False(floorTree.TreeNodes[4].IsVisible);
            Assert.False(floorTree.TreeNodes[5].IsVisible);
            Assert.True(floorTree.TreeNodes[7].IsVisible);
        }

        public class ProbeTab : TreeViewTabProviderBase
        {
            public int Refreshed;
            public bool Throw;

            public void RefreshTabImages(SheathingConfigurationVM settings)
            {
                Refreshed++;
                if (Throw)
                    throw new InvalidOperationException();
            }
        }

        [Fact]
        public void SettingsChange_RefreshesEveryTabEvenAfterOneThrows()
        {
            var vm = new SheathingConfigurationVM();
            var tree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(vm);
            var failing = new ProbeTab { Throw = true };
            var probe = new ProbeTab();
            tree.TreeNodes[0].TabsProvider.Add(failing);
            tree.TreeNodes[0].TabsProvider.Add(probe);

            vm.VisibilitySettings.IsMarkSettingsVisible = false;
            vm.CncNailingSettings = new ConfigurationSettings();

            Assert.Equal(2, failing.Refreshed);
            Assert.Equal(2, probe.Refreshed);
        }

        [Fact]
        public void TabBuilders_GiveTabsWithTheirValues()
        {
            var data = new object();
            var tab = new TreeConfigTabBuilder<SheatingLayoutInnerTabProvider>().SetTagName("T1").SetDisplayName("Layout")
                .SetBaseImagePath("p\\").SetBaseImageName("n").SetTabOutterImageVisible(true).SetGroupBoxDisplayName("G").SetDataContext(data).Build();
            Assert.Equal(("T1", "Layout", "G", true), (tab.TAG, tab.DisplayName, tab.GroupBoxDisplayName, tab.TabOutterImageVisible));
            Assert.Equal("p\\n_2D.png", tab.TabInnerImage);
            Assert.Same(data, tab.Data);

            TreeViewTabProviderWithAddRemove added = null;
            var addRemove = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("A").SetDisplayName("Trim").SetDataContext(data)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => added = t, true)).Build();
            Assert.EndsWith("SidingNailing_Tab_2D.png", addRemove.TabInnerImage);
            addRemove.AddTab();
            Assert.Same(addRemove, added);
            addRemove.RemoveTab();
        }

        [Fact]
        public void AddRemoveTab_AsksCanAddAndCanRemove()
        {
            int adds = 0, removes = 0;
            var allowRemove = false;
            var tab = new MouseMoveChangeImageTabBase(new WeakAction<TreeViewTabProviderWithAddRemove>(_ => adds++, true),
                new WeakAction<TreeViewTabProviderWithAddRemove>(_ => removes++, true),
                new WeakFunc<bool>(() => true, true), new WeakFunc<bool>(() => allowRemove, true));
            tab.AddTab();
            tab.RemoveTab();
            allowRemove = true;
            tab.RemoveTab();
            Assert.Equal((1, 1), (adds, removes));
        }

        [Fact]
        public void TrimmingCopy_GetsInvertedLayers()
        {
            var source = new SheetingTrimmingConfig { Uid = "a", ValidForLayers = { UtilizedLayers = { true, false } } };
            var copy = ObjectCopier.CloneXML(source);
            copy.ValidForLayers.InverseUtilizedLayers();
            Assert.Equal("a", copy.Uid);
            Assert.Equal(new[] { false, true }, copy.ValidForLayers.UtilizedLayers);
            Assert.Equal(new[] { true, false }, source.ValidForLayers.UtilizedLayers);
        }
    }
}
