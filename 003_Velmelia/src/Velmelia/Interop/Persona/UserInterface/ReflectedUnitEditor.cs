/*
 * Editable-slider unit editor holding a SmartWorkspaceUnitRange and a SmartTool. Both are reset
 * and released through the standard dispose pattern.
 */
using System;
using System.Windows;


namespace Velmelia.Interop.Persona.UserInterface
{
    class ReflectedUnitEditor : UnitEditorEditableSliderContextBarItem, System.IDisposable
    {
        private readonly SmartWorkspaceUnitRange m_unitRange;
        private readonly SmartTool m_tool;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Assign(0L) runs first, the tool is disposed next, and the range is disposed
                // last; the finally blocks keep each later step running if an earlier one throws.
                try
                {
                    m_unitRange.Assign(0L);
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_tool).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_unitRange).Dispose();
                    }
                }
            }
            else
            {
                // On the disposing false path only Assign(0L) is called, and both wrappers are
                // left undisposed.
                m_unitRange.Assign(0L);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
