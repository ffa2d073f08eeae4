using Ac.Mui;
using Autodesk.Revit.DB;
using MelteTix.BimCore.Enums;
using MelteTix.Revit.Extentions.Calculate.Heating;
using MelteTix.Revit.Extentions.Common.Controls;
using MelteTix.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using MelteTix.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using MelteTix.SmartBrowser.Mui;
using MelteTix.SplitExtentions.HelperClasses;
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace MelteTix.Tests
{
    public class LocalizationTests
    {
        private class TestDialog : Form
        {
        }

        [Fact]
        public void SetControlsText_TranslatesFormAndNestedControls()
        {
            using var form = new TestDialog { Text = "testFormTitle" };
            var group = new GroupBox { Text = "testGroupCaption" };
            var panel = new Panel { Text = "testPanelCaption" };
            var plain = new Label { Text = "Plain text" };
            group.Controls.Add(panel);
            panel.Controls.Add(plain);
            form.Controls.Add(group);

            SmartBrowserMui.SetControlsText(form);

            Assert.Equal("Smart Browser", form.Text);
            Assert.Equal("Options", group.Text);
            Assert.Equal("Inner", panel.Text);
            Assert.Equal("Plain text", plain.Text);
        }

        [Fact]
        public void SmartBrowserGetString_ReadsOwnTableNotCallers()
        {
            Assert.Equal("fallback", SmartBrowserMui.GetString("testFormTitle", "fallback"));
            Assert.Equal("", SmartBrowserMui.GetString(null));
        }

        [Fact]
        public void LocalizedAttribute_WrapsDefaultForUnknownCode()
        {
            var attribute = new LocalizedAttributeSplitExtensions("noSuchCode", "Length", "[", "]");
            Assert.Equal("[Length]", attribute.Description);
            Assert.Equal("Length", new LocalizedAttributeSplitExtensions("noSuchCode", "Length").Description);
        }

        [Fact]
        public void TranslateGroupField_UsesTableOnlyOutsideEnglish()
        {
            Assert.Equal("Identity Data", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
            try
            {
                Localization.Language = "de";
                Assert.Equal("Identity Data.", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
                Assert.Equal("Other.", ListViewFieldsTranslation.TranslateGroupField("Other"));
                Assert.Equal("Graphics.", ListViewFieldsTranslation.TranslateGroupField("Graphics"));
                Assert.Equal("Materials", ListViewFieldsTranslation.TranslateGroupField("Materials"));
            }
            finally
            {
                Localization.Language = "en";
            }
        }

        [Fact]
        public void FieldOrderRows_SortByDefaultIndex()
        {
            var rows = new List<ListViewFieldsOrderListClass>
            {
                new(new ListViewItem("c"), 0, 2, true),
                new(new ListViewItem("a"), 1, 0, false),
                new(new ListViewItem("b"), 2, 1, true),
            };

            rows.Sort(new ListViewItemSorterForDefaultIndexes());

            Assert.Equal(new[] { "a", "b", "c" }, rows.Select(r => r.clone.Text));
            Assert.Equal(new[] { false, true, true }, rows.Select(r => r.check));
        }

        [Fact]
        public void RadiatorAndSortMarkTexts()
        {
            var symbol = new FamilySymbol(new Document());
            var text = new RadiatorSymbolInfo(symbol, 1.5, 2).ToString();
            Assert.Equal($"symbolId={symbol.Id};Power={1.5.ToString(CultureInfo.CurrentCulture)};Length=2", text);

            var item = new SortMarkViewItem { CurrentMark = "A1", NewMark = "A2", SortMarkId = "7" };
            Assert.Equal("CurrentMark : A1, New Mark : A2, Sort Mark Id : 7, Last Sort Mark Id : , " +
                "Calculated Index : , Last Calculated Index : ", item.ToString());
        }

        [Fact]
        public void PlaceholderParameters_HaveFixedUidsAndCaptions()
        {
            var byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            Assert.Equal("<Select Predefined Configuration with Parameter>", byConfig.Name);
            Assert.True(byConfig.Uid.IsByConfigParam());

            var shared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo();
            var sharedVirtual = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParameterInfo();
            Assert.Equal("<Create New Shared Parameter>", shared.Name);
            Assert.Equal(shared.Uid, sharedVirtual.Uid);
            Assert.Equal(shared.Name, sharedVirtual.Name);
            Assert.True(sharedVirtual.Virtual);
            Assert.Equal(StorageType.None, sharedVirtual.StorageType);

            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            Assert.Equal("Sort Mark Number", sortMark.Name);
            Assert.Equal(ParameterSource.Shared, sortMark.Source);
            Assert.Equal(StorageType.Integer, sortMark.ParamStorageType);
            Assert.True(sortMark.IsReadOnly);
            Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid());

            Assert.False(sortMark.Uid.IsByConfigParam());
            Assert.False(shared.Uid.IsCalculatedSortMarkParamGuid());
            Assert.False(shared.Uid.ToLowerInvariant().IsCreateSharedParamGuid());
            Assert.True(shared.Uid.IsCreateSharedParamGuid());
        }
    }
}
