using System;
using System.Linq;
using System.Linq.Expressions;
using global::System.Reflection;
using global::System.Threading.Tasks;
using global::Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A wrapper class for Renderer.PrintersMarksOptions
    /// </summary>
    public class PrintersMarksOptionsWrapper : IDisposable
    {
        /// <summary>
        /// Starts null and no member shown assigns it, so the native structure must be placed here
        /// before the pointer is of any use.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2006:Use SafeHandle to encapsulate native resources", Justification = "Renderer.PrintersMarksOptions is not recognised as a safe-handle definition by the analyzer")]
        private unsafe global::Renderer.PrintersMarksOptions* m_pPrintersMarksOptions = null;
        
        /// <summary>
        /// Frees the same structure, with the same size argument, as Dispose(true); the pointer is
        /// not cleared, so calling both would free it twice.
        /// </summary>
        private unsafe void ReleaseNativeOptions()
        {
            NativeMethods.delete((void*)m_pPrintersMarksOptions, 7UL);
        }
        
        /// <summary>
        /// Gets the pointer to the native printers marks options structure.
        /// </summary>
        /// <returns>A pointer to a <see cref="global::Renderer.PrintersMarksOptions"/> object.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "Velmelia is taking ownership of this object")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1506:Avoid excessive class coupling", Justification = "Code is generated, excessive class coupling will be unavoidable")]
        public unsafe global::Renderer.PrintersMarksOptions* GetPrintersMarksOptions()
        {
            // Returns the raw pointer without passing ownership: it stays valid only until Dispose
            // runs, and callers must not free it themselves.
            return m_pPrintersMarksOptions;
        }
        
        /// <summary>
        /// Releases unmanaged and - optionally -managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release the native structure; <c>false</c> when called from finalization.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Do not alter the name of generated native methods")]
        protected virtual unsafe void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit Dispose path frees native memory; the false path does nothing.
            if (disposing) // release the native structure
            {
                // The pointer is kept after freeing, so a second Dispose would pass the freed
                // address to delete again.
                NativeMethods.delete((void*)m_pPrintersMarksOptions, 7UL);
            }
        }
        
        /// <summary>Releases this instance and the corresponding native structure.</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Do not alter the name of generated native methods")]
        public void Dispose()
        {
            Dispose(true);
            // Called after the release so the finalizer, which would only reach the no-op false
            // path, is skipped.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
