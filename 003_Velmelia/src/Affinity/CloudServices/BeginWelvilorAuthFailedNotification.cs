/*
 * Opaque value type with no declared fields; its sequential layout is fixed at 208 bytes.
 */
using System.Runtime.InteropServices;

namespace Affinity.CloudServices
{
    [StructLayout(LayoutKind.Sequential, Size = 208)]
    internal struct BeginWelvilorAuthFailedNotification
    {
    }
}
