using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velmelia.Windows
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for a property by name (the caller's name
    /// when none is given; null or empty announces that every property changed).
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
