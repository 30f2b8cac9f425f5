// Stands in for the native engine: a data source with reflection hands the removal of its
// reflection (the engine's controller that lays out and updates its reflected items) to the
// engine, which runs it once the engine has finished the work it has in hand. The engine is not
// here: it has no work in hand, so a queued action runs at once, and there is no reflection to
// remove.
using System;

namespace Velmelia.Interop.Persona.Data
{
    public partial class DataSourceWithReflection
    {
        protected void QueueForFinalisation(Action action)
        {
            action();
        }

        protected void RemoveReflection()
        {
        }
    }
}
