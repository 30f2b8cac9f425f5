using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class PopupDataSourceWithReflection
    {
        /// <summary>
        /// A new dictionary for the controller's items; the bindings over it read it again.
        /// </summary>
        private void EnumerateReflecteds()
        {
            m_reflecteds = new ReflectedGroupedDictionary();
            OnPropertyChanged(nameof(Reflecteds));
        }

        /// <summary>
        /// When the engine names a held item among those whose values changed, the bindings over
        /// the dictionary read it again.
        /// </summary>
        private unsafe void UpdateReflection(NativeLayouts.UidList* uids)
        {
            if (NamesAny(uids))
            {
                OnPropertyChanged(nameof(Reflecteds));
            }
        }

        /// <summary>
        /// As UpdateReflection, for the items whose value lists changed.
        /// </summary>
        private unsafe void InitialiseReflection(NativeLayouts.UidList* uids)
        {
            UpdateReflection(uids);
        }

        private unsafe bool NamesAny(NativeLayouts.UidList* uids)
        {
            if (m_reflecteds == null)
            {
                return false;
            }
            foreach (IReflectedItem item in m_reflecteds.Values)
            {
                if (uids->Contains(item.Uid))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
