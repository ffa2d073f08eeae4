using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MelteTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Raises PropertyChanged from the setters of the tree's classes and of the settings they show.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
