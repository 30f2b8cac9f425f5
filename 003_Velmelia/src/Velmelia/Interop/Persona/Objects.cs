/*
 * Three internal image sources built on BufferBgra8ImageSource, each overriding only Dispose(bool)
 * in the same way: whatever the disposing flag, base.Dispose is called with that same flag from a
 * finally block, so the base class's cleanup runs whether disposing is true or false.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    #region Content source types

    internal class HBitmapImageSource : BufferBgra8ImageSource
    {
        /// <summary>
        /// The attribute lets this method's exception handling observe corrupted-state exceptions
        /// such as access violations on .NET Framework, and MarshalAs(U1) marshals the flag as a
        /// one-byte boolean.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Placing the call in finally guarantees the base cleanup still runs if code
                    // in the try block throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }

    internal class HIconImageSource : BufferBgra8ImageSource
    {
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }

    internal class BitmapImageSource : BufferBgra8ImageSource
    {
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
    #endregion
}
