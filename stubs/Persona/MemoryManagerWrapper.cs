// Stands in for the native engine: its memory manager. The engine is not here: no memory is
// pooled, no hardware acceleration is offered, and the limits a caller sets are kept.
internal class MemoryManagerWrapper
{
    private static readonly MemoryManagerWrapper s_instance = new MemoryManagerWrapper();
    private ulong m_highWaterMark;
    private ulong m_bufferHighWaterMark;
    private ulong m_swapWarningLimit;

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
        m_highWaterMark = bytes;
    }

    internal void SetBufferHighWaterMark(ulong bytes)
    {
        m_bufferHighWaterMark = bytes;
    }

    internal void SetSwapWarningLimit(ulong bytes)
    {
        m_swapWarningLimit = bytes;
    }
}
