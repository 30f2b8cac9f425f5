using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Base of the effect item for the bevel and emboss effect; it keeps the common state of EffectsDataSourceItemBase.
    /// </summary>
    public abstract class EffectsDataSourceItemBase4 : EffectsDataSourceItemBase
    {
        protected EffectsDataSourceItemBase4(EffectsDataSource parent, string title, [MarshalAs(UnmanagedType.U1)] bool compact, [MarshalAs(UnmanagedType.U1)] bool multipleAllowed, int index)
            : base(parent, title, compact, multipleAllowed, index)
        {
        }
    }
}
