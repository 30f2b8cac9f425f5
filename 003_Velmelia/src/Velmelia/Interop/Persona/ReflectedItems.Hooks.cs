using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public partial class ColourReflectedItem
    {
        /// <summary>
        /// Empty hook, called from SetColour after a real change, before PropertyChanged; an item
        /// that acts on a new colour overrides it.
        /// </summary>
        protected virtual void OnColourChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public partial class ReflectedUnitRangeItem
    {
        /// <summary>
        /// Empty hook, called from SetValue after a real change, or when a previewed value is set
        /// again, before PropertyChanged.
        /// </summary>
        protected virtual void OnValueChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        /// <summary>
        /// Empty hook, called from SetHighlightedPreset after a real change, before PropertyChanged.
        /// </summary>
        protected virtual void OnHighlightedPresetChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public partial class ReflectedOptionalUnitRangeItem
    {
        /// <summary>
        /// Empty hook, called from SetIsUnset after a real change or a user set, before
        /// PropertyChanged.
        /// </summary>
        protected virtual void OnIsUnsetChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }
}
