using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public abstract partial class ReflectedItemBase2
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public abstract partial class ReflectedItemBase3
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public abstract partial class ReflectedItemBase4
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public abstract partial class ReflectedItemBase5
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        /// <summary>
        /// Empty hook, called by an item of this kind after a real change of its value, or after
        /// any user set, before PropertyChanged.
        /// </summary>
        protected virtual void OnValueChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public abstract partial class ReflectedItemBase
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public abstract partial class ReflectedItemBase8
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public abstract partial class ReflectedNodeBase
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public abstract partial class SpatialAnchorReflectedItem2
    {
        /// <summary>
        /// Empty hook, called from SetName after a real change, before PropertyChanged; an item
        /// that acts on a new name overrides it.
        /// </summary>
        protected virtual void OnNameChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }
}
