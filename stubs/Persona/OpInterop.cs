// Stands in for the native engine: the check whether a bound engine operation can run. The engine
// is not here, so no operation can.
internal static unsafe class OpInterop
{
    internal static bool CanExecute(void* operation)
    {
        return false;
    }
}
