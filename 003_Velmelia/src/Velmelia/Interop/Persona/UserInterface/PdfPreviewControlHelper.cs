/*
 * Holds the state behind a PDF preview: the path and load options of the document, a loaded flag,
 * and the rule that places the rendered page. Assigning PathName or LoadDocumentOptions stores the
 * value and then calls Init. The loaded flag is read and written under a lock on the instance, so
 * threads see a whole value. Dispose(true) calls m_DestructorCalled, and the public Dispose also
 * suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;

namespace Velmelia.Interop.Persona.UserInterface
{
    public partial class PdfPreviewControlHelper : IDisposable
    {
        protected PdfDocumentWrapper m_pPdf;
        protected unsafe DefaultErrorHandler* m_pErrorHandler;
        protected string m_pathName;
        protected Data.LoadDocumentOptionsWrapper m_options;
        protected bool m_hasLoaded;

        public unsafe PdfPreviewControlHelper()
        {
            m_pErrorHandler = null;
            m_hasLoaded = false;
        }

        /// <summary>
        /// Each setter calls Init after storing its value, so setting the path and then the options
        /// calls Init twice, and the first call sees the old options.
        /// </summary>
        public string PathName { get => m_pathName; set { m_pathName = value; Init(); } }
        public Data.LoadDocumentOptionsWrapper LoadDocumentOptions { get => m_options; set { m_options = value; Init(); } }

        [return: MarshalAs(UnmanagedType.U1)]
        /// <summary>
        /// Where the rendered page is drawn in the control: fitted and centred, as the document
        /// preview does it.
        /// </summary>
        public System.Windows.Rect FitRect(System.Windows.Rect outer, System.Windows.Rect inner)
        {
            return DocumentPreviewControlHelper.FitRectInto(outer, inner);
        }

        public bool HasLoaded()
        {
            Monitor.Enter(this);
            bool hasLoaded = m_hasLoaded;
            Monitor.Exit(this);
            return hasLoaded;
        }

        public void SetHasLoaded([MarshalAs(UnmanagedType.U1)] bool v)
        {
            Monitor.Enter(this);
            m_hasLoaded = v;
            Monitor.Exit(this);
        }


        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                m_DestructorCalled();
        }

        public void Dispose()
        {
            // Dispose(true) runs first and SuppressFinalize follows it. KeepAlive keeps the
            // instance reachable until both calls have returned.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
