// Stands in for the native engine: the half of the brush editor's data source that loads a brush
// from the engine (the gallery's current brush, the brush of the selection, a brush handed over or
// a sub-brush) and has the engine edit it: its nozzle images, its base texture, the order of its
// sub-brushes, and the edits that are begun and ended as a slider is dragged. The engine is not
// here: there is no brush, so loading changes nothing (each Initialise answers that the brush did
// not change), no nozzle can be added or removed, no sub-brush can be dragged, and the edits
// change nothing.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class BrushEditorDataSource
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Initialise([MarshalAs(UnmanagedType.U1)] bool updateOriginalBrush)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitialiseWithPropertyList(IRasterBrushDataSource brush)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitialiseWithSelection([MarshalAs(UnmanagedType.U1)] bool updateOriginalBrush)
        {
            return false;
        }

        public void InitialiseWithSubBrush(IRasterBrushDataSource subBrush)
        {
        }

        public void AddNozzle(string fileName)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanAddNozzle()
        {
            return false;
        }

        public void RemoveNozzle(int index)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanRemoveNozzle()
        {
            return false;
        }

        public void SetBaseTexture(string fileName)
        {
        }

        public void RemoveBaseTexture()
        {
        }

        public void InvertBaseTexture()
        {
        }

        public void BeginEdit()
        {
        }

        public void EndEdit()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanStartDrag()
        {
            return false;
        }

        public void DropItem(object sourceItem, object targetCategory, object targetItem, [MarshalAs(UnmanagedType.U1)] bool after, [MarshalAs(UnmanagedType.U1)] bool copy)
        {
        }

        public void DropCategory(object sourceCategory, object targetCategory, [MarshalAs(UnmanagedType.U1)] bool after, [MarshalAs(UnmanagedType.U1)] bool copy)
        {
        }
    }
}
