/*
 * A reflected item whose value is a three-state boolean, with null as unset, plus a flag for
 * whether the user may unset it. Assigning IsSet counts as a user change, while SetIsSet lets
 * callers pass user false.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public partial class OptionalBooleanReflectedItem : ReflectedItemBase
    {
        private bool? m_isSet;
        private bool m_allowUserToUnset;

        public virtual bool? IsSet
        {
            get
            {
                return m_isSet;
            }
            set
            {
                SetIsSet(value, user: true);
            }
        }

        public void SetIsSet(bool? value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            // object.Equals on the nullables treats two nulls as equal, so unsetting twice is no
            // change.
            if (!object.Equals(m_isSet, value))
            {
                m_isSet = value;
                OnIsSetChanged(user);
                OnPropertyChanged("IsSet");
            }
            else if (user)
            {
                OnIsSetChanged(user: true);
            }
        }

        public virtual bool AllowUserToUnset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_allowUserToUnset;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_allowUserToUnset != value)
                {
                    m_allowUserToUnset = value;
                    OnPropertyChanged("AllowUserToUnset");
                }
            }
        }
    }
}
