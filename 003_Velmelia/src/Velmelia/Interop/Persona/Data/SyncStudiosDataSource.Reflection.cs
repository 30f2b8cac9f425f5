namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The reflected items of the studio sync dialog, in two dictionaries (the rows and their
    /// headers) that the engine's controller fills.
    /// </summary>
    public partial class SyncStudiosDataSource
    {
        /// <summary>
        /// New dictionaries for the controller's items; the bindings over both read them again.
        /// </summary>
        private void EnumerateReflecteds()
        {
            m_reflecteds = new ReflectedGroupedDictionary();
            m_headerReflecteds = new ReflectedGroupedDictionary();
            OnPropertyChanged(nameof(Reflecteds));
            OnPropertyChanged(nameof(HeaderReflecteds));
        }

        /// <summary>
        /// When the engine names a held item among those whose values changed, the bindings over
        /// its dictionary read it again.
        /// </summary>
        private unsafe void UpdateReflection(NativeLayouts.UidList* uids)
        {
            if (NamesAny(uids, m_reflecteds))
            {
                OnPropertyChanged(nameof(Reflecteds));
            }
            if (NamesAny(uids, m_headerReflecteds))
            {
                OnPropertyChanged(nameof(HeaderReflecteds));
            }
        }

        /// <summary>
        /// As UpdateReflection, for the items whose value lists changed.
        /// </summary>
        private unsafe void InitialiseReflection(NativeLayouts.UidList* uids)
        {
            UpdateReflection(uids);
        }

        private static unsafe bool NamesAny(NativeLayouts.UidList* uids, ReflectedGroupedDictionary reflecteds)
        {
            if (reflecteds == null)
            {
                return false;
            }
            foreach (IReflectedItem item in reflecteds.Values)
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
