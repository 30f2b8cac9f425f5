using System;

namespace Velmelia.Interop.Persona.Data
{
    #region FindCategory
    /// <summary>
    /// Predicate to find a category by its unique id.
    /// </summary>
    internal struct FindCategory
    {
        /// <summary>
        /// Compared with UID by value, so any category whose UID equals this id matches; the first
        /// match wins when ids repeat.
        /// </summary>
        private int m_uid;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uid">The unique id of the category to find.</param>
        public FindCategory(int uid)
        {
            m_uid = uid;
        }

        /// <summary>
        /// Retrieves a value indicating whether the category has the id.
        /// </summary>
        /// <param name="category">The category to test.</param>
        public bool IsMatch(AssetsPageDataSource.Category category)
        {
            // A null category throws here, since its UID is read without a check.
            return category.UID == m_uid;
        }
    }
    #endregion

}
