/*
 * Holds a raw pointer to a native ExpressionConstantValue and lets it go on disposal by passing
 * null to Reset.
 */
namespace Velmelia.Interop.Persona
{
    using System;

    internal partial class ConstantValueHandle : IDisposable
    {
        private unsafe ExpressionConstantValue* m_ptr;

        protected virtual unsafe void Dispose(bool disposing)
        {
            // The disposing flag makes no difference here.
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
