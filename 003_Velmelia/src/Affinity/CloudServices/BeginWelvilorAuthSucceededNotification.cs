/*
 * Opaque value type with no declared fields; its sequential layout is fixed at 152 bytes.
 */
using System.Runtime.InteropServices;

namespace Affinity.CloudServices
{
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct BeginWelvilorAuthSucceededNotification
    {
    }
}
