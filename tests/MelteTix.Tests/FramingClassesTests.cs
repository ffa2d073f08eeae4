using Autodesk.Revit.DB;
using MelteTix.CommonControls.Services;
using MelteTix.Common.Model;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using MelteTix.Revit.FramingExtensions4D.Classes.Framing.CustomJoins;
using MelteTix.Revit.FramingExtensions4D.Classes.Framing.Update;
using MelteTix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
using MelteTix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Utilities;
using Xunit;

namespace MelteTix.Tests
{
    public class FramingClassesTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "MelteTixTests", Guid.NewGuid().ToString());

        public FramingClassesTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _root);
            GLOBAL_PARAMETERS.IsTruss = false;
            GLOBAL_PARAMETERS.CONF_PREFIX = "Wood";
            foreach (var key in new[] { "ApplicationData_SubProductF51CLT", "PelreLiaRevitBidExtentionsF51.FramingConfigurationsPath",
                         "PelreLiaRevitBidExtentionsF51.SpecialFolderForUserSpecificFiles",
                         "PelreLiaRevitBidExtentionsF51.SpecialFolderForUserSpecificFiles.Window", "ComponentLibraryPath" })
                AppDomainUtils.ConfigAppDomain.SetValue(key, null);
        }

        public void Dispose()
        {
            if (Directory.Exists(_root))
                Directory.Delete(_root, true);
        }

        [Fact]
        public void ConfigurationFolders_LieUnderTheStoredCommonFolder()
        {
            var common = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolderNotChanging();
            Assert.StartsWith(_root, common);
            Assert.Equal(Path.Combine(common, "Framing Configurations", "Wood"), ConfigurationRepositoryPathUtils.GetPathToFramingConfigurations());
            Assert.Equal(common, FramingConfigurationPathConfigUtils.GetPathSettingsOld().GetPath());
            Assert.Equal(Path.Combine(common, "Shop Drawing Configurations", "Shop Drawing Configurations", "Wood"),
                ConfigurationRepositoryPathUtils.GetPathToShopDrawingConfigurationsMainFolder());
            Assert.Equal(Path.Combine(common, "Shop Drawing Configurations", "Dimensioning Configurations", "Wood"),
                ConfigurationRepositoryPathUtils.GetPathToFrameDimensioningConfigurationsMainFolder());
            Assert.True(Directory.Exists(ConfigurationRepositoryPathUtils.GetOrCreatePathToSelectionFiltersConfigurations()));

            var moved = Path.Combine(_root, "Moved");
            FramingConfigurationPathConfigUtils.SetPath(FramingConfigurationPathConfigUtils.GetPathSettingsOld(), moved);
            Assert.Equal(moved, ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder());

            ConfigurationRepositoryPathUtils.DeleteDefaultFramingConfigurationsFolder();
            Assert.False(Directory.Exists(common));
        }

        [Fact]
        public void ConfigurationFolders_TrussAndSubProductRoots()
        {
            AppDomainUtils.ConfigAppDomain.SetValue("ApplicationData_SubProductF51CLT", "CLT");
            var chosen = Path.Combine(_root, "Chosen", "Tool Settings");
            AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsF51.SpecialFolderForUserSpecificFiles.Window", chosen);
            Assert.Equal(Path.Combine(chosen, "CLT"), ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder());

            GLOBAL_PARAMETERS.IsTruss = true;
            var toolFolder = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
            Assert.Equal(toolFolder, ConfigurationRepositoryPathUtils.GetPathToCommonToolFolderNotChanging());
            Assert.Equal(Path.Combine(toolFolder, "CLT"), ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder());
        }

        [Fact]
        public void DefaultLocationsSettings_AreCreatedWithThePersonalPath()
        {
            var dir = Path.Combine(_root, "Repository");
            Assert.True(ConfigurationRepositoryPathUtils.CreateDefaultConfigurationFilesLocationUserSettingsPathXml(dir));
            Assert.Equal(ConfigurationRepositoryPathUtils.GetPathToCommonToolFolderNotChanging(),
                ConfigurePathsController.Create().SetDirectoryPath(dir).GetActiveLocation());

            var start = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(_root, "Start")).FullName;
            try
            {
                Assert.True(ConfigurationRepositoryPathUtils.CreateDefaultConfigurationFilesLocationUserSettingsPathXml());
                Assert.True(File.Exists(Path.Combine(_root, "Start", "ConfigurationFilesLocations.xml")));
            }
            finally
            {
                Environment.CurrentDirectory = start;
            }
        }

        [Fact]
        public void NumberingSetupsFolder_LiesUnderComponentLibrary()
        {
            AppDomainUtils.ConfigAppDomain.SetValue("ComponentLibraryPath", Path.Combine(_root, "Library"));
            Assert.Equal(Path.Combine(_root, "Library", "Metric", "Numbering Setup Configurations"), new NumberingSetupRepositoryFromLibrary().GetPath());
        }

        [Fact]
        public void FixItemsSort_MovesMarkEntryLast()
        {
            MultiSelectSortNumberItemModel Item(SortAndNumberingType type) => new(type, true);
            var configuration = new SortAndNumberingConfiguration
            {
                Items = { Item(SortAndNumberingType.SortByType), Item(SortAndNumberingType.SortStrConnectionsByMark), Item(SortAndNumberingType.SortByLength) }
            };
            configuration.FixItemsSort();
            Assert.Equal(new[] { "Type", "Length", "Structural connections by mark" }, configuration.Items.Select(i => i.DisplayName));

            var withoutMark = new SortAndNumberingConfiguration { Items = { Item(SortAndNumberingType.SortByLength), Item(SortAndNumberingType.SortByType) } };
            withoutMark.FixItemsSort();
            Assert.Equal(new[] { SortAndNumberingType.SortByLength, SortAndNumberingType.SortByType }, withoutMark.Items.Select(i => i.Item).ToArray());

            Assert.Equal("Setup A", new PersistableConfigurationSelectItemModel(new DisplayModel { Name = "Setup A" }, false).DisplayName);
        }

        [Fact]
        public void LeftRightSetters_FollowTheRightAngleRule()
        {
            var up = new XYZ(0, 0, 1);
            Assert.IsType<EmptyLeftRightSetter>(LeftRightSetterFactory.Create(true, false, up, true, false, true));
            Assert.IsType<EmptyLeftRightSetter>(LeftRightSetterFactory.Create(true, false, up, false, false, false));
            Assert.IsType<StandartLeftRightSetter>(LeftRightSetterFactory.Create(true, false, up, false, false, true));
            var setter = LeftRightSetterFactory.Create(true, false, up, true, true, false);

            var vertical = new ProfileSegment(XYZ.Zero, new XYZ(0, 0, 3));
            var flat = new ProfileSegment(XYZ.Zero, new XYZ(3, 0, 0));
            var next = new ProfileSegment(XYZ.Zero, new XYZ(1, 0, 1));
            setter.CurrentIsPerpendicularSetNext(vertical, next);
            setter.CurrentIsPerpendicularSetNext(flat, flat);
            Assert.True(next.IsEndLeft);
            Assert.False(next.IsTConnectionStart);
            Assert.True(flat.IsTConnectionStart);

            var current = new ProfileSegment(XYZ.Zero, new XYZ(1, 0, 0));
            setter.NextIsPerpendicularSetCurrent(current, vertical);
            Assert.True(current.IsEndRight);
            Assert.False(current.IsTConnectionEnd);
            setter.NextIsPerpendicularSetCurrent(current, flat);
            Assert.True(current.IsTConnectionEnd);

            var sloped = new StandartLeftRightSetter(true, true, new XYZ(1, 0, 0));
            var other = new ProfileSegment(XYZ.Zero, XYZ.Zero + new XYZ(0, 1, 0));
            sloped.CurrentIsPerpendicularSetNext(new ProfileSegment(XYZ.Zero, new XYZ(2, 0, 0)), other);
            Assert.True(other.IsEndLeft);
            var tilted = LeftRightSetterFactory.Create(true, true, new XYZ(1, 0, 1), true, true, false);
            var afterTilted = new ProfileSegment(XYZ.Zero, new XYZ(1, 0, 0));
            tilted.CurrentIsPerpendicularSetNext(new ProfileSegment(XYZ.Zero, new XYZ(1, 0, 1)), afterTilted);
            Assert.True(afterTilted.IsEndLeft);
            Assert.False(afterTilted.IsTConnectionStart);

            Assert.True(new LeftRightManager(0, 1).IsTopOrBottomSegmentSingleOne());
            Assert.False(new LeftRightManager(1, 1).IsTopOrBottomSegmentSingleOne());
        }

        [Fact]
        public void EndLengthen_PlanesAndSettings()
        {
            var plane = Plane.CreateByNormalAndOrigin(new XYZ(1, 0, 0), XYZ.Zero);
            Assert.Equal(EndLengthenType.AutoCalculatedFromProfile, new EndLengthen(plane).LengthenType);
            Assert.Same(plane, new EndLengthen(plane).Plane);

            var moved = EndLengthen.CreateOrSetToPoint(null, new XYZ(1, 1, 0), new XYZ(1, 0, 0), -2);
            Assert.True(moved.Plane.Origin.IsAlmostEqualTo(new XYZ(-1, 1, 0)));
            Assert.Equal(EndLengthenType.ExternallyLengthenedByOtherElements, moved.LengthenType);

            Assert.Null(moved.Settings);
            moved.SetSetting("Offset", 1.5);
            var settings = moved.Settings;
            moved.SetSetting("Offset", 2.5);
            moved.SetSetting("Flip", true);
            Assert.Same(settings, moved.Settings);
            Assert.Equal(new[] { "Offset", "Flip" }, settings.SerializedSettings.Select(s => s.Key));
            Assert.Contains("2.5", settings.SerializedSettings[0].Value);
        }

        [Fact]
        public void CustomItemSymbol_UsesConnectingLayerOnlyForAutomaticRotatedItems()
        {
            var doc = new Document();
            FamilySymbol Type(string name, double depth)
            {
                var symbol = new FamilySymbol(doc) { FamilyName = "Stud", Name = name };
                new Parameter(symbol, "Depth").Set(depth);
                return symbol;
            }
            var narrow = Type("2x4", 0.3);
            var wide = Type("2x6", 0.5);
            var item = new CustomJoinItemWithType
            {
                JoinItemDefinition = { Rotate90 = true, RotatedPosition = JoinItemRotatedPositionType.AutomaticDepthByJoining },
                TypeDefinition = { FamilyName = "Stud", TypeName = "2x4" },
            };
            var provider = new FamilySymbolAndDimensionDataProvider();

            Assert.Same(wide, provider.GetCustomItemSymbol(item, doc, 0.3, 0.5).Symbol);
            Assert.False(item.TypeDefinition.IsDepthDefinedByExternalSources);
            Assert.Same(narrow, provider.GetCustomItemSymbol(item, doc, 0.5, 0).Symbol);

            item.TypeDefinition.IsDepthDefinedByExternalSources = true;
            item.JoinItemDefinition.RotatedPosition = JoinItemRotatedPositionType.Manual;
            Assert.Same(narrow, provider.GetCustomItemSymbol(item, doc, 0.3, 0.5).Symbol);
        }

        [Fact]
        public void JoinItemPoints_MatchSetPointsOnly()
        {
            var data = new CustomJoinItemAnalyzedData { StartPoint = XYZ.Zero, EndPoint = new XYZ(4, 0, 0) };
            Assert.True(data.ContainsPoint(new XYZ(4, 0, 0)));
            Assert.True(data.ContainsPoint(XYZ.Zero));
            Assert.False(data.ContainsPoint(new XYZ(2, 0, 0)));
            Assert.False(data.ContainsPoint(null));
            data.MidPoint = new XYZ(2, 0, 0);
            Assert.True(data.ContainsPoint(new XYZ(2, 0, 0)));
        }

        [Fact]
        public void TypeSnapshots_CompareNameFamilyAndId()
        {
            var serialized = new SerializedType { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Width = 1, Depth = 2 };
            var snapshot = new OriginalTypeInfoNotFoundInCurrentProject(serialized);
            Assert.Equal(("Stud", 2.0), (snapshot.TypeFamilyName, snapshot.Depth));
            Assert.True(snapshot.IsEqaulTo(new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Width = 9 }));
            Assert.False(snapshot.IsEqaulTo(new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u2" }));
            Assert.False(snapshot.IsEqaulTo((CommonTypeInfoBase)null));
            Assert.True(new OriginalTypeInfoNotFoundInCurrentProject("Stud", "2x4", "u1", 0, 0).IsEqaulTo(serialized));
        }

        [Fact]
        public void JoinedCrippleSettings_CopyInheritedValues()
        {
            var joined = new JoinedCrippleSettings(new TopCrippleSettings { PlaceTopCripples = true, Spacing = 1.25 });
            Assert.True(joined.PlaceTopCripples);
            Assert.Equal(1.25, joined.Spacing);
            Assert.Equal(0, joined.StartOffset);
        }
    }
}
