// Stands in for the native engine: the trampolines of the master placement dialog's data source
// into the engine, which reads the selected master placement and applies the dialog's edits to it.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class MasterPlacementDialogDataSource
    {
        /// <summary>
        /// The engine fills the dialog from the master placement in the selection; the stand-in
        /// has no selection to read, so the dialog is disabled and emptied.
        /// </summary>
        protected void Fill()
        {
            Disable();
        }

        /// <summary>
        /// The engine applies each edit to the selected placement; there is none to apply it to.
        /// </summary>
        protected void OnSpatialAnchorChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        protected void OnScaleChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        protected void OnScaleAttributesChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        protected void OnDestinationChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }
}
