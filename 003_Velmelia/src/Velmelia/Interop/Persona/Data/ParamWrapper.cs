using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Base of the wrappers around one native parameter. A derived wrapper releases its parameter
    /// handle in Dispose(bool) and compares by the parameter's value.
    /// </summary>
    public abstract class ParamWrapper : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
