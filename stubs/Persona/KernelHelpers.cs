// Stands in for the native engine: the kernel helpers that fill a native index range and read a
// native label. The engine is not here: a range keeps the location and length it is given, as two
// ints in its eight bytes; a label holds no text the stand-in could read.
internal static unsafe class KernelMethods
{
    internal static void InitializeIndexRange(global::Kernel.IndexRange* range, int location, int length)
    {
        int* values = (int*)range;
        values[0] = location;
        values[1] = length;
    }
}

internal static unsafe class LabelHelpers
{
    internal static string ToManagedString(global::Kernel.NativeLabelHandle* label)
    {
        return null;
    }
}
