/*
 * Keeps a reference-counted native tool state alive. The constructor adds a reference; Reset
 * releases the old pointer and adds a reference to the new one; Dispose resets to null to give the
 * reference back.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    internal class ToolStateHandle : IDisposable
    {
        private unsafe RasterTools.ProceduralTextureTool.State* m_ptr;

        public unsafe ToolStateHandle(Kernel.ToolStateNative* ptr)
        {
            // The same pointer is viewed both as the tool state and, for counting, as
            // Kernel.Countable.
            m_ptr = ((RasterTools.ProceduralTextureTool.State*)ptr);
            if (m_ptr != null)
            {
                ((Kernel.Countable*)m_ptr)->AddRef();
            }
            GC.KeepAlive(this);
        }
        
        public unsafe RasterTools.ProceduralTextureTool.State* op_MemberSelection()
        {
            return m_ptr;
        }

        public unsafe bool op_Implicit()
        {
            return m_ptr != null;
        }

        private unsafe void Reset(RasterTools.ProceduralTextureTool.State* ptr)
        {
            RasterTools.ProceduralTextureTool.State* current = m_ptr;
            // Setting the same pointer again does nothing, so its count is not dropped and
            // re-added, and a second Dispose has no effect.
            if ((ptr != current))
            {
                // The old reference is released before the field is overwritten.
                if (current != null)
                {
                    ((Kernel.Countable*)current)->Release();
                }
                m_ptr = ptr;
                if (ptr != null)
                {
                    ((Kernel.Countable*)ptr)->AddRef();
                }
                GC.KeepAlive(this);
            }
        }
        #region Dispose

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (!disposing)
            {
                Reset(null);
            }
            else
                Reset(null);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
