/*
 * Opaque value type with no declared fields; its sequential layout is fixed at 120 bytes.
 */
using System.Runtime.InteropServices;

namespace Affinity.CloudServices
{
    [StructLayout(LayoutKind.Sequential, Size = 120)]
    internal struct CompleteWelvilorAuthRequestMessage
    {
    }
}
