using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base of the models that views bind to: it reports property changes and is disposed by its
    /// owner, which lets a derived model detach what it hooked.
    /// </summary>
    public abstract class ModelBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The base holds nothing to release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
