/*
 * Opaque value type with no declared fields; its sequential layout is fixed at 96 bytes.
 */
using System.Runtime.InteropServices;

namespace Affinity.CloudServices
{
    [StructLayout(LayoutKind.Sequential, Size = 96)]
    internal struct EndWelvilorSessionRequestMessage
    {
    }
}
