/*
 * A reflection-backed data source for a text frame that owns a columns table item. It refreshes
 * that item when the native side reports a change to one particular reflected value, and on
 * explicit disposal it disposes the item before the base.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Affinity;
using Kernel;
using NativeLayouts;
using Velmelia.Interop.Persona.Settings;


namespace Velmelia.Interop.Persona.Data
{
    public class TextFrameDataSource : DataSourceWithReflection
    {
        private ColumnsTableReflectedItem m_columnsTable;

        private void dispose_PartCompleteObject()
        {
            ColumnsTableReflectedItem columnsTable = m_columnsTable;
            if (columnsTable != null)
                columnsTable.Dispose();
            m_columnsTable = null;
        }
                
        public override unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
        {
            // Only a change list that contains this fixed uid refreshes the columns table. The
            // base handler still runs for every change list.
            if (NativeMethods.UidListContains(0x636C7462u, uids))
            {
                ColumnsTableReflectedItem columnsTable = m_columnsTable;
                if (columnsTable != null)
                    columnsTable.Update();
            }
            
            base.OnReflectedValuesChanged(uids);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally block makes sure the base is disposed even if disposing the
                    // columns table throws.
                    dispose_PartCompleteObject();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
