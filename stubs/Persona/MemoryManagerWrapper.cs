// Stands in for the native engine: its memory manager. The engine is not here: no memory is
// pooled, no hardware acceleration is offered, and the limits a caller sets reach nothing.
internal class MemoryManagerWrapper
{
    private static readonly MemoryManagerWrapper s_instance = new MemoryManagerWrapper();

    internal static MemoryManagerWrapper Get()
    {
        return s_instance;
    }

    internal bool IsPooled()
    {
        return false;
    }

    internal bool CanUseHardwareAcceleration()
    {
        return false;
    }

    internal void SetHighWaterMark(ulong bytes)
    {
    }

    internal void SetBufferHighWaterMark(ulong bytes)
    {
    }

    internal void SetSwapWarningLimit(ulong bytes)
    {
    }
}
