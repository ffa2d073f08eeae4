/*
 * Markup extension that resolves a value from SharedResources by key when the XAML loads.
 * ProvideValue throws ArgumentNullException when ResourceKey is null or empty, so a usage without
 * a key fails during parsing.
 */
using System;
using System.Windows.Markup;

namespace MelteTix.Wpf.Controls.Converters
{
    // Usage:
    // <SolidColorBrush Color="{pesc:ResourceProviderExtension ResourceKey=DarkColor}" />  

    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension() { }

        public ResourceProviderExtension(string resourceKey)
        {
            this.ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (String.IsNullOrEmpty(this.ResourceKey))
            {
                throw new ArgumentNullException("ResourceKey");
            }
            return SharedResources.GetResource(ResourceKey);
        }
    }
}
