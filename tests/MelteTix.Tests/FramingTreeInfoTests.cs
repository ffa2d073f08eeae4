using Ac.Mui;
using Autodesk.Revit.DB.Structure;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.BaseFrame;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Forms;
using MelteTix.Revit.FramingExtensions4D.Forms.RP;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using MelteTix.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace MelteTix.Tests
{
    public class FramingTreeInfoTests
    {
        private const string Tree = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        public FramingTreeInfoTests()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.StructuralMaterialType = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        [Fact]
        public void SmartAssembliesTree_RenewsPicturesFromSettings()
        {
            var settings = new SmartAssembliesSettingsVM();
            var tree = new SmartAssembliesTreeWindowVM(settings);
            Assert.Equal(new[] { 6, 1, 1, 1 }, tree.TreeNodes.Select(n => n.TabsProvider.Count).ToArray());
            var main = tree.TreeNodes[0].TabsProvider.Cast<MelteTix.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase>().ToList();
            Assert.Equal("..\\Resources\\Images\\SM\\Tabs\\OpeningsDC.png", main[4].TabInnerImage);
            Assert.Equal("..\\Resources\\Images\\SM\\Tabs\\CommonDimensioningF.png", main[0].TabInnerImage);

            settings.PositioningRule = DimensionPositioningRules.TopLevelAnchoring;
            settings.JoinOpeningsInOneLine = true;
            settings.CutIsOpeningIfBiggerThen = 5;
            Assert.Equal("..\\Resources\\Images\\SM\\Tabs\\OpeningsTLJDO.png", main[4].TabInnerImage);

            settings.MainElementPriorities.Priorities[2].IsSelected = true;
            Assert.Equal("..\\Resources\\Images\\SM\\Tabs\\CommonDimensioningFB.png", main[0].TabInnerImage);

            settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            Assert.Equal("..\\Resources\\Images\\SM\\Tabs\\JointDimensionsJ.png", main[5].TabInnerImage);

            settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Openings).IsSelected = true;
            var priority = (DimensionPriorityTabProvider)tree.TreeNodes[2].TabsProvider[0];
            Assert.EndsWith("\\DimensionPrioritySideOO.png", priority.TabOutterImage);

            settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines = true;
            settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft = true;
            settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners = true;
            Assert.Equal("..\\Resources\\Images\\SM\\Tabs\\NotePositioningLC.png", ((NotePositioningTabProvider)tree.TreeNodes[3].TabsProvider[0]).TabInnerImage);
        }

        [Fact]
        public void TreeNodeInfo_CaptionsIconsAndVisibilityPerHost()
        {
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            Assert.Equal("Wall Framing", wall.WallFraming.DisplayName);
            Assert.Equal(Tree + "Bridging.png", wall.Nogging.ResourceImage);

            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            Assert.Equal(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
            Assert.False(floor.LConnection.IsVisible);
            Assert.Equal("Ridge Joist", floor.Ridge.DisplayName);

            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            Assert.Equal("Rafters and Plates", TreeNodesInfoVM.GetRoofInfo().WallFraming.DisplayName);

            GLOBAL_STATE.StructuralMaterialType = StructuralMaterialType.Concrete;
            var log = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood);
            Assert.False(log.Nogging.IsVisible);
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            Assert.True(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood).Nogging.IsVisible);
            Assert.True(TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).LConnection.IsVisible);
        }

        [Fact]
        public void SetToTabs_CopiesNodeInfoByTag()
        {
            var info = TreeNodesInfoVM.GetFloorInfo();
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new() { TAG = "LConnection" }, new() { TAG = "Bridging" }, new() { TAG = "Unknown", Name = "keep" },
            };
            info.SetTo(tabs);
            Assert.Equal(("L Connection", false), (tabs[0].Name, tabs[0].IsVisible));
            Assert.Equal(info.Nogging.ResourceImage, tabs[1].ImageResourceName);
            Assert.Equal("keep", tabs[2].Name);

            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            var open = new ObservableCollectionEx<NameIRuleParameterProviderExtended> { new() { TAG = "LConnection" } };
            info.SetTo(open);
            Assert.True(open[0].IsVisible);
        }

        [Fact]
        public void PreviewImage_ByConfigurationTagAndRole()
        {
            var info = new TreeNodesInfoVM { Ct = ConfigurationType.Batting };
            Assert.Equal("BattenWindowFraming_King_Studs", info.GetPreviewImage("WindowFraming", StudType.KingStud));
            info.Ct = ConfigurationType.WoodLog;
            Assert.Equal("LogNoggingNotAlternating", info.GetPreviewImage("NoggingNotAlternating", StudType.NoggingStud));
            info.Ct = ConfigurationType.Wood;
            info.Ft = FrameHostType.FloorFrame;
            Assert.Equal("FloorWindowFraming_Sill", info.GetPreviewImage("DoorFraming", StudType.SillStud));
            Assert.Equal("FloorWallFraming_Bottom_Plate__Not_Cut", info.GetPreviewImage("Bottom_Plate__Not_Cut", StudType.BottomStud));
        }

        [Fact]
        public void SetTabNames_RenamesFromStudRolesWithIndexes()
        {
            var nested = new RuleParameterExtendedProvider { TAG = "JoinedTrimmerCustomType", StudsType = StudType.TrimmerStud };
            var doubleTab = new DoubleTabOpeningRuleParameterProviderBase
            {
                TAG = "JoinedTrimmerCustomType", StudsType = StudType.HeaderStud, DisplayName = "old",
                RuleParameters = { new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nested } } },
            };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new()
                {
                    TAG = "WallFraming",
                    RuleParamProvider =
                    {
                        new RuleParameterExtendedProvider { StudsType = StudType.TopStud },
                        new RuleParameterExtendedProvider { StudsType = StudType.INVALID, GroupName = "Group" },
                        new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 2 },
                        new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 0 },
                        new RuleParameterExtendedProvider { TAG = "CustomDisplayName", StudsType = StudType.KingStud, DisplayName = "mine" },
                        doubleTab,
                    },
                },
                new() { TAG = "DetailsOnStud", RuleParamProvider = { new RuleParameterExtendedProvider { StudsType = StudType.KingStud, DisplayName = "exempt" } } },
            };

            new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Steel);

            Assert.Equal(new[] { "Top Track", "Group", "Nogging III", "Nogging 1", "mine", "old" }, tabs[0].RuleParamProvider.Select(p => p.DisplayName).ToArray());
            Assert.Equal("Trimmer Studs", nested.DisplayName);
            Assert.Equal("exempt", tabs[1].RuleParamProvider[0].DisplayName);
        }

        [Fact]
        public void SmartDetailsTabs_CarryTagAndLocalizedPicture()
        {
            var end = new PointEndFacesTab(null, null, null, null);
            Assert.Equal("PointEndFacesTab", end.TAG);
            Assert.EndsWith("\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", end.TabInnerImage);
            try
            {
                Localization.Language = "de";
                var side = new PointSideFacesTab(null, null, null, null);
                Assert.Equal("PointSideFacesTab", side.TAG);
                Assert.EndsWith("_de.png", side.TabInnerImage);
            }
            finally
            {
                Localization.Language = "en";
            }
        }
    }
}
