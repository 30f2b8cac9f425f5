using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public partial class OptionalBooleanReflectedItem
    {
        /// <summary>
        /// Empty hook, called after a real change of IsSet, or after any user set, before
        /// PropertyChanged; an item that acts on the change overrides it.
        /// </summary>
        protected virtual void OnIsSetChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }
}
