/*
 * Gathers print preview settings through setters: a document or book source, print pages, crop
 * marks, nodes, bleed and margin rectangles, paper size, scale, rotation, fit type and printer's
 * marks options. It also owns a native PrintPreviewUnmanaged block that the constructor allocates
 * and Dispose frees. IsValid tells whether enough has been set. The rectangle getters turn stored
 * unit values into base pixels using the converter from the document, or from the book when there
 * is no document. Call Dispose once the helper is no longer needed, and treat the native pointer
 * as gone afterwards.
 */
using System;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    // /////////////////////////////////////////////////////////////////////////////

    public class PrintPreviewControlHelper : IDisposable
    {
        public unsafe PrintPreviewControlHelper()
        {
            m_pDocument = null;
            m_pBook = null;
            // AllocHGlobal leaves the memory uninitialised, so the next statement writes a default
            // struct into it before anything reads it. The block is released only by
            // DestroyUnmanaged, through Dispose(true).
            m_pUnmanaged = (PrintPreviewUnmanaged*)Marshal.AllocHGlobal(sizeof(PrintPreviewUnmanaged));
            *m_pUnmanaged = new PrintPreviewUnmanaged();
            m_pPages = null;
            m_uNodesRect = new UnitRect();
            m_uBleedRect = new UnitRect();
            // Paper size starts at zero, so IsValid stays false until SetWidth and SetHeight
            // supply positive values.
            m_uPaperWidth = new UnitValue(0, UnitType.Pixel);
            m_uPaperHeight = new UnitValue(0, UnitType.Pixel);
            m_dScale = 1;
            m_bRotate = false;
            m_eFitType = FitTypeEnum.FitTypeScale;
            // Only the constructor sets this flag, so IsInit returns false unless a subclass
            // changes it.
            m_bInit = false;
            m_bAbort = false;
        }

        /// <summary>
        /// Frees the native block and clears the pointer, so later calls find m_pUnmanaged null.
        /// </summary>
        private unsafe void DestroyUnmanaged()
        {
            PrintPreviewUnmanaged* pUnmanaged = m_pUnmanaged;
            if (pUnmanaged != null)
            {
                Marshal.FreeHGlobal((IntPtr)pUnmanaged);
                m_pUnmanaged = null;
            }

            // Keeps this object reachable until the pointer has been freed and cleared.
            GC.KeepAlive(this);
        }

        public void SetDocument(Document document)
        {
            m_pDocument = document;
        }

        public void SetPrintPages(PrintPagesWrapper pPages)
        {
            m_pPages = pPages;
        }

        public void SetCropMarks(CropMarksWrapper pMarks)
        {
            m_pMarks = pMarks;
        }

        public void SetNodesRect(UnitRect uNodesRect)
        {
            m_uNodesRect = uNodesRect;
        }

        public void SetBleedRect(UnitRect uBleedRect)
        {
            m_uBleedRect = uBleedRect;
        }

        public void SetWidth(UnitValue uPageWidth)
        {
            m_uPaperWidth = uPageWidth;
        }

        public void SetHeight(UnitValue uPageHeight)
        {
            m_uPaperHeight = uPageHeight;
        }

        public void SetMarginRect(UnitRect uMarginRect)
        {
            m_uMarginRect = uMarginRect;
        }

        public void SetScale(double dScale)
        {
            m_dScale = dScale;
        }

        public void SetRotate(bool bRotate)
        {
            m_bRotate = bRotate;
        }

        public void SetFitType(FitTypeEnum eFitType)
        {
            m_eFitType = eFitType;
        }

        public void SetPrintersMarksOptions(PrintersMarksOptionsWrapper printersMarksOptions)
        {
            m_pPrintersMarksOptions = printersMarksOptions;
        }

        public bool IsValid()
        {
            // Needs a document or book, pages, a non-null nodes rect, a positive width and height,
            // and printer's marks options. Width and height are compared by Value alone, whatever
            // their unit, so a width of 0 px makes this false. Crop marks, bleed and margins are
            // not checked.
            return ((m_pDocument != null || m_pBook != null) && m_pPages != null && !m_uNodesRect.IsRectNull() && m_uPaperWidth.Value > 0 && m_uPaperHeight.Value > 0 && m_pPrintersMarksOptions != null);
        }

        public bool IsInit()
        {
            return m_bInit;
        }

        public void CancelDrawSpread()
        {
            // Only the constructor clears this flag, so after one cancel it stays set for the life
            // of the helper.
            m_bAbort = true;
        }

        // Get Methods:
        public unsafe Kernel.bvp* GetNodesRect(Kernel.bvp* a)
        {
            UnitValueConverter uvc = GetUnitValueConverter();
            // Writes the converted rect into the caller's buffer a and returns that same pointer,
            // so the call can be used inline.
            UnitHelper.GetAsBasePixels(a, m_uNodesRect, uvc);

            GC.KeepAlive(this);

            return a;
        }
        
        public unsafe Kernel.bvp* GetMargins(Kernel.bvp* a)
        {
            UnitValueConverter uvc = GetUnitValueConverter();
            // Each side is converted on its own with the same converter, then packed into a as
            // left, top, right, bottom.
            double dLeft = UnitHelper.GetAsBasePixels(m_uMarginRect.m_left, uvc);
            double dTop = UnitHelper.GetAsBasePixels(m_uMarginRect.m_top, uvc);
            double dRight = UnitHelper.GetAsBasePixels(m_uMarginRect.m_right, uvc);
            double dBottom = UnitHelper.GetAsBasePixels(m_uMarginRect.m_bottom, uvc);

            GC.KeepAlive(this);

            Libansi.Kernel.bvp_set(a, dLeft, dTop, dRight, dBottom);

            return a;
        }

        public unsafe void Release()
        {
            // Calls ReleaseIndefinite only when the block still exists and has a progress
            // callback. After Dispose the pointer is null, so this does nothing.
            if (m_pUnmanaged != null && m_pUnmanaged->ProgressCallback != null)
            {
                Kernel.Progress.external.ReleaseIndefinite(m_pUnmanaged);
            }

            GC.KeepAlive(this);
        }

        // Utils:

        protected UnitValueConverter GetUnitValueConverter()
        {
            // The document takes precedence over the book. When neither is set, the result is
            // null.
            if (m_pDocument != null)
            {
                UnitValueConverter uvc = m_pDocument.GetUnitValueConverter();

                GC.KeepAlive(this);
      
                return uvc;
            }
            if (m_pBook != null)
            {
                UnitValueConverter uvc = m_pBook.UnitValueConverter;

                GC.KeepAlive(this);

                return uvc;
            }

            GC.KeepAlive(this);

            return null;
        }

        // /////////////////////////////////////////////
        // Member Data
        // /////////////////////////////////////////////

        protected Document m_pDocument;
        protected Data.BookEntry m_pBook;
        /// <summary>
        /// Owned by this instance and null after DestroyUnmanaged has run.
        /// </summary>
        protected unsafe PrintPreviewUnmanaged* m_pUnmanaged;
        protected PrintPagesWrapper m_pPages;
        protected CropMarksWrapper m_pMarks;


        protected UnitRect m_uNodesRect;
        protected UnitRect m_uBleedRect;

        protected UnitValue m_uPaperWidth;
        protected UnitValue m_uPaperHeight;

        protected UnitRect m_uMarginRect;

        protected double m_dScale;
        protected bool m_bRotate;
        protected FitTypeEnum m_eFitType;
        protected PrintersMarksOptionsWrapper m_pPrintersMarksOptions;
        protected PlacementWrapper m_placementWrapper;
        protected AffineTransformWrapper m_tView;

        protected bool m_bInit;
        protected bool m_bAbort;
        #region IDisposable Support
        
        protected virtual void Dispose(bool disposing)
        {
            // Frees the native block only on the disposing path. Overrides should call this base
            // method so the block is still released.
            if (disposing)
                DestroyUnmanaged();
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);

        }
        #endregion
    };
};
