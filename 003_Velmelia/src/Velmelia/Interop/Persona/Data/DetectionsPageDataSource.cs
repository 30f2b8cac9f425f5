using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Common data source for the AI detections panel
    /// </summary>
    public partial class DetectionsPageDataSource : DisposableObject, INotifyPropertyChanged
    {
        private bool m_connected = false;

        /// <summary>
        /// If anything in the setup throws, the finally block disposes the partly built object, so
        /// no half-initialised instance stays alive.
        /// </summary>
        public DetectionsPageDataSource()
        {
            bool disposeOnException = true;
            try
            {
                m_items = new List<DetectionItem>();
                m_selectDetectionCommand = new DelegateCommand(OnSelectDetection);

                // Cleared only after every field is set, so success skips the dispose in the
                // finally block.
                disposeOnException = false;
            }
            finally
            {
                if (disposeOnException)
                    Dispose(true);
            }
        }

        /// <summary>
        /// Created once in the constructor and never replaced; callers change its contents instead.
        /// </summary>
        private List<DetectionItem> m_items;
        public List<DetectionItem> Items
        {
            get { return m_items; }
        }

        /// <summary>
        /// True the first time we are trying to detect objects and the model hasn't been downloaded
        /// </summary>
        private bool m_bShowModelMessage = false;
        /// <summary>
        /// Read-only from outside; it defaults to false.
        /// </summary>
        public bool ShowModelMessage
        {
            get { return m_bShowModelMessage; }
        }

        /// <summary>
        /// Command for selecting a detection
        /// </summary>
        private DelegateCommand m_selectDetectionCommand = null;
        public virtual DelegateCommand SelectDetectionCommand
        {
            get { return m_selectDetectionCommand; }
            set { m_selectDetectionCommand = value; }
        }

        /// <summary>
        /// Connect to events
        /// </summary>
        public void Connect()
        {
            // The guard keeps the handler from being subscribed twice when Connect is called
            // repeatedly.
            if (!m_connected)
            {
                m_connected = true;
                Application.Current.GetService<InteropService>().Notify += this.OnNotify;

                // Refreshes at once, so detections that exist before any notification arrives
                // still reach the UI.
                OnDetectionsChanged();
            }
        }

        /// <summary>
        /// Disconnect from events
        /// </summary>
        public void Disconnect()
        {
            // Unsubscribes only when connected, so calling Disconnect twice, or before Connect,
            // does nothing.
            if (m_connected)
            {
                m_connected = false;
                Application.Current.GetService<InteropService>().Notify -= this.OnNotify;
            }

            // Keeps this instance reachable until the unsubscribe has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Free managed resources
        /// </summary>
        protected override void DisposeManagedResources()
        {
            // Dropping the service subscription on dispose stops the service from keeping this
            // object alive or calling into it after disposal.
            Disconnect();

            base.DisposeManagedResources();
        }

        /// <summary>
        /// Property changed event
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raise the property changed event for the given property
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
