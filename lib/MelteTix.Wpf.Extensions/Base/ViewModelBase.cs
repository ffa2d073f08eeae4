using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MelteTix.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the view models of windows: told when the view is loaded, asked before it closes,
    /// and able to close it with a result.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by CloseView; a window subscribed to it closes with the result.
        /// </summary>
        public event Action<bool> Close;

        /// <summary>
        /// Runs once the view is loaded.
        /// </summary>
        public virtual void ViewLoaded()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Whether the view may close now.
        /// </summary>
        public virtual bool CanClose(object parameter) => true;

        public virtual void CloseView(bool result)
        {
            Close?.Invoke(result);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
