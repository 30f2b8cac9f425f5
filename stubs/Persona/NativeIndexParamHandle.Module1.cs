// Stands in for the native engine: the copy constructor of the native index parameter.

internal partial class Module1
{
    /// <summary>
    /// The engine copy-constructs the parameter held at A_1 into the memory at A_0; the stand-in
    /// copies its 16 bytes as they are and returns the constructed copy.
    /// </summary>
    internal static unsafe NativeLayouts.NativeIndexParamData* gbhe(NativeLayouts.NativeIndexParamData* A_0, NativeLayouts.NativeIndexParamData* A_1)
    {
        if (A_1 != null)
        {
            *A_0 = *A_1;
        }
        return A_0;
    }
}
