// Stands in for the native engine: the native library's rectangle setter that writes four sides
// into an engine rectangle. The engine's rectangle is not laid out here (its managed declaration
// holds no field), so there is nowhere to keep the sides and the setter writes nothing.
namespace Libansi
{
    internal static unsafe class Kernel
    {
        internal static void bvp_set(global::Kernel.bvp* rect, double left, double top, double right, double bottom)
        {
        }
    }
}
