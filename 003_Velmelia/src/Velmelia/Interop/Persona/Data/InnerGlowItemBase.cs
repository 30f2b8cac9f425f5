using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Base of the effect item for the inner glow; it keeps the common state of EffectsDataSourceItemBase.
    /// </summary>
    public abstract class InnerGlowItemBase : EffectsDataSourceItemBase
    {
        protected InnerGlowItemBase(EffectsDataSource parent, string title, [MarshalAs(UnmanagedType.U1)] bool compact, [MarshalAs(UnmanagedType.U1)] bool multipleAllowed, int index)
            : base(parent, title, compact, multipleAllowed, index)
        {
        }
    }
}
