/*
 * Ties a managed DocViewController to native code. AttachController allocates a
 * DocViewControllerInterop block and stores it in a DocViewControllerInteropHandle. It then passes
 * that block and the raw pointer from the DocumentViewControllerHandle to
 * Module1.AttachController, and DetachController hands the same two pointers to
 * Module1.DetachController. On managed disposal the controller is detached before either handle
 * gives up its pointer. The interop handle is the block's only owner and frees the old block
 * through Module1.delete whenever it is replaced or reset.
 */
using System;
using System.Windows;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
/// <summary>
/// Owns one DocViewControllerInterop pointer; a null field means nothing is owned.
/// </summary>
unsafe internal class DocViewControllerInteropHandle : IDisposable
{
    protected DocViewControllerInterop* m_native;

    /// <summary>
    /// Frees the block if one is held and then clears the field, so a second call finds null and
    /// frees nothing.
    /// </summary>
    void Reset()
    {
        if (m_native != null)
        {
            Module1.delete((void*)m_native, 1ul);
        }

        m_native = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        Reset();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public DocViewControllerInteropHandle()
    {
    }

    public DocViewControllerInterop* Get()
    {
        return m_native;
    }

    /// <summary>
    /// Frees the previously held block before storing ptr, so assigning null simply releases it.
    /// </summary>
    public void op_Assign(DocViewControllerInterop* ptr)
    {
        if (m_native != null)
        {
            Module1.delete((void*)m_native, 1ul);
        }

        m_native = ptr;
    }
}

	public class DocViewController : DisposableObject
	{
        internal unsafe void AttachController()
        {
            // Any block left from an earlier attach is freed by op_Assign before the new one is
            // stored.
            var native = (DocViewControllerInterop*)Module1.@new(1ul);
            _controllerInterop.op_Assign(native);

            var natived = _controllerInterop.Get();
            var pview = m_controller.GetPointer();
            Module1.AttachController(natived, pview);

            GC.KeepAlive(this);
        }

        internal unsafe void DetachController()
        {
            var natived = _controllerInterop.Get();
            var pview = m_controller.GetPointer();

            Module1.DetachController(natived, pview);

            GC.KeepAlive(this);
        }

		protected override unsafe void DisposeManagedResources()
		{
			base.DisposeManagedResources();

            // Detaching must come first because DetachController reads the two pointers that the
            // following op_Assign calls clear.
            DetachController();
            m_controller.op_Assign(null);
            _controllerInterop.op_Assign(null);
			GC.KeepAlive(this);
		}

        public void NoOperation()
        {
        }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The nested finally blocks make sure both handles are disposed even if base
				// disposal or the first handle's disposal throws.
				try
				{
					base.Dispose(true);
				}
				finally
				{
					try
					{
                        ((IDisposable)_controllerInterop).Dispose();
                    }
					finally
					{
                        ((IDisposable)m_controller).Dispose();
                    }
				}
			}
			else
			{
				// With disposing false only the base class runs, and neither handle is touched.
				base.Dispose(false);
			}
		}
        private readonly Velmelia.Interop.Persona.DocumentViewControllerHandle m_controller;
        private readonly Velmelia.Interop.Persona.DocViewControllerInteropHandle _controllerInterop;
	}
}
