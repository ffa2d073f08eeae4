/*
 * Code-behind for two XAML views: a window that exposes a frame end type with change notification,
 * and a user control that only initializes its components.
 */
using MelteTix.Revit.FramingExtensions4D.FramingJoins;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace MelteTix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();
        }

        public FrameEndType EndType
        {
            get { return _endType; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set { _endType = value;
                RaisePropertyChanged("EndType");
            }
        }

        /// <summary>
        /// Bindings see _0Y2X until the property is first set.
        /// </summary>
        FrameEndType _endType = FrameEndType._0Y2X;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler to a local means an unsubscribe between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Логика взаимодействия для UserControl2.xaml
    /// </summary>
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
        }
    }
}
