using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Threading;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Base class of the items shown in the context bar of a tool.
    /// </summary>
    public abstract class ContextBarItem : INotifyPropertyChanged, IDisposable
    {
        private double m_minWidth;

        protected ContextBarItem()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs <paramref name="action"/> later on the current dispatcher, once the work now in hand
        /// (the item's own change notifications) has finished.
        /// </summary>
        public static void ReDispatchAndExecute(Action action)
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(action, DispatcherPriority.Background);
        }

        /// <summary>
        /// The least width the item's control takes in the context bar.
        /// </summary>
        public virtual double MinWidth
        {
            get { return m_minWidth; }
            set
            {
                if (m_minWidth != value)
                {
                    m_minWidth = value;
                    OnPropertyChanged("MinWidth");
                }
            }
        }

        /// <summary>
        /// Brings the item up to date with the tool it belongs to.
        /// </summary>
        /// <param name="preview">True while the user is still changing the value.</param>
        public virtual void Update([MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
