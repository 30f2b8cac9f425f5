// Stands in for the native engine: the managed face of the engine's brush galleries. The engine
// is not here, so a manager holds no gallery until one is given to it; what a caller sets is kept
// and read back.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The galleries of one kind of brush, and the one selected among them.
    /// </summary>
    public class BrushGalleryManager : IBrushGalleryManager
    {
        private readonly BrushType m_brushType;
        private readonly List<BrushGallery> m_galleries = new List<BrushGallery>();
        private BrushGallery m_selectedGallery;

        public BrushGalleryManager(BrushType brushType)
        {
            m_brushType = brushType;
        }

        /// <summary>
        /// The kind of brush the galleries hold.
        /// </summary>
        public BrushType BrushType
        {
            get { return m_brushType; }
        }

        /// <summary>
        /// The galleries, in their order; empty until galleries are added.
        /// </summary>
        public List<BrushGallery> Galleries
        {
            get { return m_galleries; }
        }

        /// <summary>
        /// The gallery selected; null until one is set.
        /// </summary>
        public BrushGallery SelectedGallery
        {
            get { return m_selectedGallery; }
            set { m_selectedGallery = value; }
        }
    }

    /// <summary>
    /// One brush gallery: its items (the gallery's brush items) in their order. The engine fills
    /// none here; what is added is kept.
    /// </summary>
    public class BrushGallery : ObservableCollection<object>
    {
    }
}
