/*
 * Defines a user control that holds an image with its size, a caption, a notification flag with
 * tooltip text, an obsolete caption with its own visibility, and two menu visibilities, all as
 * dependency properties for the companion XAML to bind. None of the registrations has a change
 * callback or coercion. The code-behind only stores the values, and every visual effect comes from
 * what the loaded markup binds to them.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelteTix.Wpf.Controls.Components
{
    public partial class SideImageWithTextLayout : UserControl
    {
        /// <summary>
        /// Null by default, so the control starts with no image until a source is set or bound.
        /// </summary>
        public System.Windows.Media.ImageSource ImageSource
        {
            get { return (System.Windows.Media.ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// The registered name must match the CLR property name, otherwise XAML setters and
        /// bindings that go through the property system will not find it.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(System.Windows.Media.ImageSource), typeof(SideImageWithTextLayout), new PropertyMetadata(null));

        /// <summary>
        /// Width and height both default to 48 and are independent of each other; no validation
        /// callback is registered, so any double is accepted.
        /// </summary>
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register("ImageWidth", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register("ImageHeight", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, so bindings see a non-null value until one
        /// is assigned.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        public bool ShowNotification
        {
            get { return (bool)GetValue(ShowNotificationProperty); }
            set { SetValue(ShowNotificationProperty, value); }
        }

        public static readonly DependencyProperty ShowNotificationProperty =
            DependencyProperty.Register("ShowNotification", typeof(bool), typeof(SideImageWithTextLayout), new PropertyMetadata(false));

        public string NotificationToolTipText
        {
            get { return (string)GetValue(NotificationToolTipTextProperty); }
            set { SetValue(NotificationToolTipTextProperty, value); }
        }

        public static readonly DependencyProperty NotificationToolTipTextProperty =
            DependencyProperty.Register("NotificationToolTipText", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        public string TextObsolete
        {
            get { return (string)GetValue(TextObsoleteProperty); }
            set { SetValue(TextObsoleteProperty, value); }
        }

        public static readonly DependencyProperty TextObsoleteProperty =
            DependencyProperty.Register("TextObsolete", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        /// <summary>
        /// This is a separate property, not derived from TextObsolete, so it starts Collapsed even
        /// when TextObsolete has text and must be shown explicitly.
        /// </summary>
        public Visibility ObsoleteTextVisibility
        {
            get { return (Visibility)GetValue(ObsoleteTextVisibilityProperty); }
            set { SetValue(ObsoleteTextVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
            DependencyProperty.Register("ObsoleteTextVisibility", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));


        /// <summary>
        /// The vertical and horizontal menu visibilities start as Collapsed and Visible and are not
        /// linked, so switching layouts means setting both.
        /// </summary>
        public Visibility VisibilityVerticalMenu
        {
            get { return (Visibility)GetValue(VisibilityVerticalMenuProperty); }
            set { SetValue(VisibilityVerticalMenuProperty, value); }
        }

        public static readonly DependencyProperty VisibilityVerticalMenuProperty =
            DependencyProperty.Register("VisibilityVerticalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));


        public Visibility VisibilityHorizontalMenu
        {
            get { return (Visibility)GetValue(VisibilityHorizontalMenuProperty); }
            set { SetValue(VisibilityHorizontalMenuProperty, value); }
        }

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
            DependencyProperty.Register("VisibilityHorizontalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Visible));

        public SideImageWithTextLayout()
        {
            // Loads the companion XAML; the properties above already report their defaults because
            // those live in the registered metadata.
            InitializeComponent();
        }
    }
}
