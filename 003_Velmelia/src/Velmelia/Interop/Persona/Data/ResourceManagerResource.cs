using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One entry of the resource manager's tree: its path, whether it is shown expanded, and the
    /// entries below it, if it has any.
    /// </summary>
    public class ResourceManagerResource
    {
        private string m_path;
        private bool m_isExpanded;

        /// <summary>
        /// The entries below this one; null for an entry that has no child list.
        /// </summary>
        internal List<ResourceManagerResource> m_children;

        public virtual string Path
        {
            get { return m_path; }
            set { m_path = value; }
        }

        public virtual bool IsExpanded
        {
            get { return m_isExpanded; }
            set { m_isExpanded = value; }
        }
    }
}
