/*
 * Opaque value type with no declared fields; its sequential layout is fixed at 200 bytes.
 */
using System.Runtime.InteropServices;

namespace Affinity.CloudServices
{
    [StructLayout(LayoutKind.Sequential, Size = 200)]
    internal struct EndSessionSession
    {
    }
}
