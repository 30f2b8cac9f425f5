// The effect data sources of Velmelia.Interop.Persona.Data name the engine's Kernel.EffectHandle
// both as Kernel.EffectHandle and, without importing Kernel, as EffectHandle; both names are the
// one native type.
global using EffectHandle = Kernel.EffectHandle;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
    /// <summary>
    /// The engine's handle on a layer effect, only ever held by pointer; its layout is the engine's.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct EffectHandle
    {
    }
}
