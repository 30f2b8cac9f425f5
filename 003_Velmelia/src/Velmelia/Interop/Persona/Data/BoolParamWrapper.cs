/*
 * Wraps a native boolean parameter handle so that two wrappers compare and hash by the value
 * Module1.dtfd reads from their native blocks. Disposing the wrapper releases that handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class BoolParamWrapper : ParamWrapper
    {
        /// <summary>
        /// Native block owned by this wrapper; it is disposed only on the explicit disposal path.
        /// </summary>
        private readonly NativeBoolParamHandle m_param_;

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object other)
        {
            // A null argument, or any object that is not a BoolParamWrapper, gives false.
            BoolParamWrapper boolParamWrapper = other as BoolParamWrapper;
            if (boolParamWrapper == null)
            {
                return false;
            }

            NativeBoolParamHandle param = boolParamWrapper.m_param_;
            unsafe
            {
                bool result = Module1.dtfd((NativeLayouts.ValueBlockA*)this.m_param_.Get()) == Module1.dtfd((NativeLayouts.ValueBlockA*)param.Get());
                // Keeps this wrapper reachable until both native reads return, so it cannot be
                // collected while its pointer is in use.
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int GetHashCode()
        {
            unsafe
            {
                // Uses the same dtfd value as Equals, so wrappers that compare equal also hash
                // equal.
                int hash = (int)Module1.dtfd((NativeLayouts.ValueBlockA*)this.m_param_.Get());
                GC.KeepAlive(this);
                return hash;
            }
        }

        public void NoOp()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    try
                    {
                        // The inner finally releases m_param_ even if the base disposal throws.
                        base.Dispose(true);
                    }
                    finally
                    {
                        this.m_param_.Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path the handle is left alone and only the base class is told
                // to clean up.
                base.Dispose(false);
            }
        }
    }
}
