using System;
using BOOL = System.Byte;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Details for a category
    /// </summary>
    public class CategoryData
    {
        /// <summary>
        /// UID of the category node in the AssetServiceController
        /// </summary>
        private uint m_nodeUID;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nodeUID">UID of the category node in the AssetServiceController</param>
        public CategoryData(uint nodeUID)
        {
            // The UID is any uint, zero included, and cannot be changed after construction.
            m_nodeUID = nodeUID;
        }

        /// <summary>
        /// UID of the category node in the AssetServiceController
        /// </summary>
        public virtual uint NodeUID
        {
            // Read-only, so a CategoryData always refers to the node it was created for.
            get { return m_nodeUID; }
        }
    }
}
