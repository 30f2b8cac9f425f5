/*
 * Empty struct whose sequential layout fixes its size at 64 bytes, with no declared fields.
 */
using System.Runtime.InteropServices;

namespace Affinity.CloudServices.Analytics.EventData
{
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal unsafe struct PersonaActivated
    {
    }
}
