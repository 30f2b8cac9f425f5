/*
 * An 8-byte sequential value whose copy and destroy operations reinterpret its pointers as
 * NativeNode pointers and hand them to NativeNode.
 */
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct NativeRecord
    {
        private long m_value;

        public static void CopyFrom(NativeRecord* target, NativeRecord* source)
        {
            NativeRecord* ptr = target;
            // A null target makes CopyFrom a no-op; source is passed on unchecked.
            if (ptr != null)
            {
                NativeNode.CopyFrom((NativeNode*)ptr, (NativeNode*)source);
            }
        }

        public static void Destroy(NativeRecord* record)
        {
            NativeNode.Destroy((NativeNode*)record);
        }
    }
}
