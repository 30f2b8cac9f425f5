using System;

namespace Velmelia.Interop.Persona.UserInterface
{
    public class SymbolRasterBitmap : RasterBitmap
    {
        // Root of the unmanaged object we want to rasterise
        Document m_pDocument; 
        int m_nIndex; // Index of object in the unmanaged rendering list

        /// <summary>
        /// Copies the document field and the index, so the copy rasterises the same object.
        /// </summary>
        public SymbolRasterBitmap(SymbolRasterBitmap source)
            : base(source)
        {
            m_pDocument = source.m_pDocument;
            m_nIndex = source.m_nIndex;
        }

        public SymbolRasterBitmap(Document pDocument, int nIndex, ColourProfiles profiles)
            : base(profiles)
        {
            m_pDocument = pDocument;
            m_nIndex = nIndex;
        }

        /// <summary>
        /// Cloning goes through the copy constructor, so the document and index carry over.
        /// </summary>
        public override RasterBitmap Clone()
        {
            return new SymbolRasterBitmap(this);
        }
    }
}
