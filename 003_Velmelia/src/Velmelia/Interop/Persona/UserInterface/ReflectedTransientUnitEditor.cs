/*
 * Editable-slider unit editor holding a SmartTransientUnitRange and a SmartTool. Both are reset
 * and released through the standard dispose pattern.
 */
using System;
using System.Windows;


namespace Velmelia.Interop.Persona.UserInterface
{
    class ReflectedTransientUnitEditor : UnitEditorEditableSliderContextBarItem, System.IDisposable
    {
        private readonly SmartTransientUnitRange m_unitRange;
        private readonly SmartTool m_tool;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nested try/finally blocks guarantee the order Assign(0L), then disposal of the
                // tool, then disposal of the range, with each later step running even if an
                // earlier one throws.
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
                // On the disposing false path only Assign(0L) runs; neither wrapper is disposed.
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
