/*
 * Opaque value type with no declared fields; its sequential layout is fixed at 104 bytes.
 */
using System.Runtime.InteropServices;

namespace Affinity.CloudServices
{
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    internal struct BeginWelvilorAuthRequestMessage
    {
    }
}
