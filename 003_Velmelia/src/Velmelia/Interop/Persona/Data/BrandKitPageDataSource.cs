using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the brand kits page. The engine calls OnUpdateKits through the handle it
    /// holds to this source whenever its kits change.
    /// </summary>
    public partial class BrandKitPageDataSource : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The kits changed in the engine: every binding reads its property again.
        /// </summary>
        internal void OnUpdateKits()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                PropertyChanged = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
