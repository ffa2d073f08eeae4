/*
 * Defines a user control with a caption and a checked flag held as dependency properties; the
 * constructor loads the companion markup that displays them.
 */
using System.Windows;
using System.Windows.Controls;
using Ac.Mui;

namespace MelteTix.Wpf.Controls.Components
{
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// AffectsRender makes WPF invalidate rendering whenever IsChecked changes; without
        /// BindsTwoWayByDefault, bindings stay one-way unless they specify Mode=TwoWay, and unlike
        /// CheckBox there is no null third state.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }


    }
}
