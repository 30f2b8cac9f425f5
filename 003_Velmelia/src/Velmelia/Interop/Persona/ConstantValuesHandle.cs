/*
 * Holds a raw pointer to a native ExpressionConstantValues block, hands that pointer and a
 * has-pointer test to ConstantCollection, and lets it go through Reset(null) on disposal.
 */
namespace Velmelia.Interop.Persona
{
    using System;

    internal partial class ConstantValuesHandle : IDisposable
    {
        private unsafe ExpressionConstantValues* m_ptr;

        /// <summary>
        /// Returns the pointer as is, which may be null.
        /// </summary>
        public unsafe ExpressionConstantValues* op_MemberSelection()
        {
            return m_ptr;
        }

        /// <summary>
        /// Callers test this before they dereference.
        /// </summary>
        public unsafe bool op_Implicit()
        {
            return m_ptr != null;
        }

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
    }
}
