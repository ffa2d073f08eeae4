using Ac.Mui;
using Ac.WpfControls;
using MelteTix.CommonControls.HelperClasses;
using MelteTix.Wpf.Controls.Converters;
using MelteTix.Wpf.Styles;
using Xunit;

namespace MelteTix.Tests
{
    public class WpfFoundationTests
    {
        public class Rule
        {
            public string Name { get; set; }
            public int Priority { get; set; }
            public Rule Parent { get; set; }
        }

        [Fact]
        public void AvailableThemeResources_HasCommonLightAndDark()
        {
            var themes = new AvailableThemeResources();
            Assert.IsType<CommonTheme>(themes.CommonResources);
            Assert.IsType<LightTheme>(themes.ThemesResources[ThemeType.Light]);
            Assert.IsType<DarkTheme>(themes.ThemesResources[ThemeType.Dark]);
            Assert.Equal(2, themes.ThemesResources.Count);
        }

        [Fact]
        public void TranslateExtension_DefaultPlusPostfixUpperCased()
        {
            Assert.Equal("Width:", new TranslateExtension("noSuchCode", "Width") { Postfix = ":" }.ProvideValue(null));
            Assert.Equal("WIDTH:", new TranslateExtension("noSuchCode", "Width") { Postfix = ":", ToUpper = true }.ProvideValue(null));
            Assert.Equal("", new TranslateExtension { Key = "noSuchCode" }.ProvideValue(null));
        }

        [Fact]
        public void JsonDeserializer_ReadsStringsFilesAndUrls()
        {
            Assert.Equal(3, JsonDeserializer<Rule>.DeserializeJson("{\"Name\":\"a\",\"Priority\":3}").Priority);
            Assert.Null(JsonDeserializer<Rule>.DeserializeJson("{not json"));

            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                var one = Path.Combine(dir, "one.json");
                var many = Path.Combine(dir, "many.json");
                File.WriteAllText(one, "{\"Name\":\"one\"}");
                File.WriteAllText(many, "[{\"Name\":\"a\"},{\"Name\":\"b\"}]");

                Assert.Equal("one", JsonDeserializer<Rule>.DeserializeJsonFromPath(one).Name);
                Assert.Equal(new[] { "a", "b" }, JsonDeserializer<Rule>.DeserializeJsonFromPathList(many).Select(r => r.Name));
                Assert.Equal("one", JsonDeserializer<Rule>.DeserializeJsonFromUrl(new Uri(one).AbsoluteUri).Name);
                Assert.Throws<FileNotFoundException>(() => JsonDeserializer<Rule>.DeserializeJsonFromPath(Path.Combine(dir, "none.json")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void JsonDeserializer_SerializeGivesNullForSelfReference()
        {
            Assert.Equal("{\"Name\":\"a\",\"Priority\":1,\"Parent\":null}", JsonDeserializer<Rule>.Serialize(new Rule { Name = "a", Priority = 1 }));
            var looped = new Rule();
            looped.Parent = looped;
            Assert.Null(JsonDeserializer<Rule>.Serialize(looped));
        }
    }
}
