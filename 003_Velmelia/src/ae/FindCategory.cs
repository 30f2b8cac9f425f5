/*
 * Predicate struct that keeps one category UID and reports whether a given
 * AssetsPageDataSource.Category has that same UID.
 */
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;

namespace ae
{
    internal struct FindCategory
    {
        private int m_uid;

        public FindCategory(int uid)
        {
            m_uid = uid;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsMatch(AssetsPageDataSource.Category category)
        {
            return category.UID == m_uid;
        }
    }
}
