using System;
using System.ComponentModel;
using System.Windows.Input;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the brand kits page. The engine calls OnUpdateKits through the handle it
    /// holds to this source whenever its kits change.
    /// </summary>
    public partial class BrandKitPageDataSource : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private BrandKitImageCategory m_selectedImageCategory;

        /// <summary>
        /// The category of the kit's images that the page shows; null while none is chosen.
        /// </summary>
        public BrandKitImageCategory SelectedImageCategory
        {
            get { return m_selectedImageCategory; }
            set
            {
                if (m_selectedImageCategory != value)
                {
                    m_selectedImageCategory = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedImageCategory)));
                }
            }
        }

        /// <summary>
        /// Selects the font of the kit given as the parameter.
        /// </summary>
        public ICommand SelectFontCommand
        {
            get { return new DelegateCommand(SelectFont); }
        }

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
