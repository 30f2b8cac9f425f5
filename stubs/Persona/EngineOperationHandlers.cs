// Stands in for the native engine: the managed holders of a scheduled native operation and the
// scale binding of a reflected measure, whose work (running, completing and releasing the
// operation, following the reflected scale) is done by the engine. The stand-in keeps the
// operation it is given and lets it go on disposal; the bindings hold nothing.
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Holds a native schedulable operation for the handler that completes it.
    /// </summary>
    internal abstract unsafe class ManagedHandler : IDisposable
    {
        protected SchedulableOperation* m_native;

        protected ManagedHandler(SchedulableOperation* operation)
        {
            m_native = operation;
        }

        ~ManagedHandler()
        {
            Dispose(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            m_native = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Holds a native schedulable operation for the handler that releases its native handle.
    /// </summary>
    internal abstract unsafe class SchedulableOperationWrapper : ManagedHandler
    {
        protected SchedulableOperationWrapper(SchedulableOperation* operation) : base(operation)
        {
        }
    }

    /// <summary>
    /// Holds a native schedulable operation for the handler that runs its destructor.
    /// </summary>
    internal abstract unsafe class aeko : ManagedHandler
    {
        protected aeko(SchedulableOperation* operation) : base(operation)
        {
        }
    }

    /// <summary>
    /// The binding of a measure context bar item to the reflected drawing scale.
    /// </summary>
    internal class ScaleBinding : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The binding of a measure context bar item to the reflected drawing scale.
    /// </summary>
    internal sealed class afsw : ScaleBinding
    {
    }
}
