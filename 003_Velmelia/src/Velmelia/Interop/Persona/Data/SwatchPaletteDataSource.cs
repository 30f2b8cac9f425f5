using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of a palette of swatches.
    /// </summary>
    public partial class SwatchPaletteDataSource : DataSource
    {
        private readonly SwatchPalette m_palette = new SwatchPalette();

        public SwatchPaletteDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            InteropService interopService = GetService<InteropService>();
            if (interopService != null)
            {
                interopService.DocumentPaletteNotification += OnDocumentPalette;
            }
            ReadPalette();
        }

        /// <summary>
        /// The palette the view lists: its swatches as the engine reads them, read again whenever
        /// the document's palettes change.
        /// </summary>
        public virtual SwatchPalette Palette
        {
            get { return m_palette; }
        }

        void ReadPalette()
        {
            m_palette.Clear();
            ReadSwatches(m_palette);
        }

        private void OnDocumentPalette(object sender, DocumentPaletteNotificationEventArgs e)
        {
            ReadPalette();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            InteropService interopService = GetService<InteropService>();
            if (disposing && interopService != null)
            {
                interopService.DocumentPaletteNotification -= OnDocumentPalette;
            }
            base.Dispose(disposing);
        }
    }
}
