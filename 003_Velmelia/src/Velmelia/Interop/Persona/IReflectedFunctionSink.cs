namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Carries out the actions of function (button) reflected items.
    /// </summary>
    internal unsafe interface IReflectedFunctionSink
    {
        void PerformFunction(global::Kernel.NativeAction* action);
    }
}
