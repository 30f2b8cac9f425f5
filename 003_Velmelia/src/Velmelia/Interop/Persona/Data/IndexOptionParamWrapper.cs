/*
 * Wraps a native index parameter handle together with an int index. Two wrappers compare and hash
 * by the Module1.dtff value of their native data combined with that index, and disposing the
 * wrapper releases the handle.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class IndexOptionParamWrapper : ParamWrapper
    {
        private readonly NativeIndexParamHandle m_param_;

        /// <summary>
        /// Second half of the identity: wrappers with equal native values but different indexes are
        /// unequal.
        /// </summary>
        private int m_index;

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object other)
        {
            IndexOptionParamWrapper indexOptionParamWrapper = other as IndexOptionParamWrapper;
            if (indexOptionParamWrapper == null)
            {
                return false;
            }

            NativeIndexParamHandle param = indexOptionParamWrapper.m_param_;
            unsafe
            {
                // Both parts must match; the dtff comparison runs first, so m_index is checked
                // only once the native values agree.
                return Module1.dtff((NativeLayouts.NativeIndexParamKey*)this.m_param_.Get()) == Module1.dtff((NativeLayouts.NativeIndexParamKey*)param.Get()) && this.m_index == indexOptionParamWrapper.m_index;
            }
        }

        public override int GetHashCode()
        {
            unsafe
            {
                // XORs the index with the native value cast to int; for example, index 3 and a
                // value of 5 give 6.
                return this.m_index ^ (int)Module1.dtff((NativeLayouts.NativeIndexParamKey*)this.m_param_.Get());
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
                        base.Dispose(true);
                    }
                    finally
                    {
                        // Runs whether or not base.Dispose(true) throws, so the native handle is
                        // still released on that path.
                        this.m_param_.Dispose();
                    }
                }
            }
            else
            {
                // Finalizer path: the handle is not touched here.
                base.Dispose(false);
            }
        }
    }
}
