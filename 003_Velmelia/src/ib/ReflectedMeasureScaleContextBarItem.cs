/*
 * Drawing-scale popup context bar item that owns a binding field and releases it when disposed.
 */
using System;

namespace ib
{
  using Velmelia.Interop.Persona.UserInterface;

	internal class ReflectedMeasureScaleContextBarItem : DrawingScalePopupContextBarItem
	{
    private readonly Velmelia.Interop.Persona.afsw m_binding;

    public void UpdateScale()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // The finally block disposes the binding even if base disposal throws.
        try
        {
          base.Dispose(true);
        }
        finally
        {
          ((IDisposable)m_binding).Dispose();
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
