/*
 * Supplies a window icon, either as a binding converter or through a markup extension whose
 * ProvideValue hands back one lazily created shared instance. Each instance pre-loads five
 * 16-pixel icons from this assembly's resources. Convert returns the default icon, and when the
 * value is a Window it also assigns that icon to the window. Any exception makes Convert return
 * the input value instead. GetIcon separately turns a fresh default image into a
 * System.Drawing.Icon through ToIcon16.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using MelteTix.Utilities;
using MelteTix.Wpf.Controls;

namespace MelteTix.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None,
        ModelingAndDesign, // 3d_modeling
        DraftingAndDocumentation, // 2d_drafting
        DesignDataAndExchange, // data_managament
        Platforms
    }
    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        private static MainWindowIconProvider _converter;

        public MainWindowIconProvider()
        {
            // Pre-load icons.
            _default = new BitmapImage(new Uri("pack://application:,,,/MelteTix.Wpf.Controls;component/Resources/default_icon16.ico"));
            _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/MelteTix.Wpf.Controls;component/Resources/3d_modeling_icon16.ico"));
            _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/MelteTix.Wpf.Controls;component/Resources/2d_drafting_icon16.ico"));
            _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/MelteTix.Wpf.Controls;component/Resources/data_managament_icon16.ico"));
            _platforms = new BitmapImage(new Uri("pack://application:,,,/MelteTix.Wpf.Controls;component/Resources/default_icon16.ico"));
        }

        /// <summary>
        /// Every XAML use after the first receives the same static instance, so repeated references
        /// share one set of loaded images.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// All parameters are optional, so code can call Convert(window) directly without binding
        /// arguments.
        /// </summary>
        public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
        {

            try
            {
                // placed this icon as resource directly into this MelteTix.Wpf.Controls project library
                // therefore there is no additional loading
                BitmapImage icon = _default;

                if (value is Window window)
                {
                    window.Icon = icon;
                }

                return icon;
            }
            catch (Exception) { }

            return value;
        }

        private BitmapImage _default;
        private BitmapImage _modelingAndDesign;
        private BitmapImage _draftingAndDocumentation;
        private BitmapImage _designDataAndExchange;
        private BitmapImage _platforms;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds a new BitmapImage on each call because, being static, it has no instance cache to
        /// read from.
        /// </summary>
        public static Icon GetIcon()
        {
            return new BitmapImage(new Uri("pack://application:,,,/MelteTix.Wpf.Controls;component/Resources/default_icon16.ico")).ToIcon16();
        }
    }
}
