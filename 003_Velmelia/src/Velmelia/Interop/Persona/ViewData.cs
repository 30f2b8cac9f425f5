/*
 * Defines view-level data types. VisibilityOptionsHandle owns a non-null VisibilityOptions pointer
 * and frees it through Module1.delete on Reset or Dispose. ViewData exposes that pointer and a
 * logical Rect and disposes the handle during its own managed disposal. HDRClippingValue pairs an
 * integer value with a display name, and RenderPreviewData holds render-preview settings.
 */
using System;
using System.Windows;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Keeps track of an unmanaged VisibilityOptions instance.
    /// </summary>
    unsafe internal class VisibilityOptionsHandle : IDisposable
    {
        VisibilityOptions* m_ptr;

        public VisibilityOptionsHandle(VisibilityOptions* ptr)
        {
            // A null pointer fails construction with ArgumentNullException, so every constructed
            // handle starts with a pointer it owns.
            m_ptr = ptr;
            if (ptr == null)
            {
                throw new ArgumentNullException("ptr");
            }
        }

        public VisibilityOptions* GetReference()
        {
            return m_ptr;
        }

        public void Reset()
        {
            // The field is cleared after freeing, so GetReference returns null once the options
            // are gone.
            Module1.delete((void*)m_ptr, 40ul);
            m_ptr = null;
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
    }

	public class ViewData : IDisposable
	{
		Rect _logRect;
        private readonly VisibilityOptionsHandle _pVisibilityOptions;

		public Rect LogRect => _logRect;

        /// <summary>
        /// The pointer stays owned by the handle and is freed when this ViewData is disposed, so
        /// callers must not keep it past that point.
        /// </summary>
        public unsafe VisibilityOptions* GetVisibilityOptions()
        {
            var result = _pVisibilityOptions.GetReference();

            GC.KeepAlive(this);
            return result;
        }

        public void NoOperation()
        {
        }

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only a call with disposing true frees the options; with false nothing is released.
			if (disposing)
			{
				try
				{
				}
				finally
				{
                    ((IDisposable)_pVisibilityOptions).Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

    public class HDRClippingValue
    {
        int _value;
        string _name;
        public HDRClippingValue(int value, string name)
        {
            _value = value;
            _name = name;
        }
        public int Value
        {
            get
            {
                return _value;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }
    }


    public class RenderPreviewData
    {
        //Render Preview Mode
        public RenderPreviewMode RenderPreviewMode;
        public bool Greyscale;
        public bool DrawEffects;

        /// <summary>
        /// Defaults are no preview mode, greyscale off and effects drawn.
        /// </summary>
        public RenderPreviewData()
        {
            RenderPreviewMode = RenderPreviewMode.None;
            Greyscale = false;
            DrawEffects = true;
        }
    }
}
