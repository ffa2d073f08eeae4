/*
 * Markup extension that looks up a localized string by key when the XAML loads, appends an
 * optional postfix and can uppercase the result.
 */
using System;
using System.Windows.Markup;
using Ac.Mui;

namespace MelteTix.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        public TranslateExtension()
        {
        }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _key;

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
        private string _defaultValue;

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get { return _postfix; }
            set { _postfix = value; }
        }
        private string _postfix = "";

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The default-value overload is used only when DefaultValue is non-null. Postfix
            // starts empty, so it adds nothing unless set; with Postfix ":" the looked-up text is
            // followed by ":".
            var resource = this._defaultValue != null
                ? Localization.GetString(this._key, this._defaultValue) + this._postfix
                : Localization.GetString(this._key) + this._postfix;
            // Runs after the postfix is appended, using the current culture, so the postfix is
            // uppercased too.
            if (ToUpper)
                resource = resource.ToUpper();

            return resource;
        }
    }
}
