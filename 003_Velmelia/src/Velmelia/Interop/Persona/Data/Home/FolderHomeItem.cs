/*
 * Folder entry in the home item tree, carrying a nesting depth, a path, a store-path flag and
 * expand state. Only Path and IsExpanded can be set from outside, and each raises PropertyChanged
 * only when the new value differs from the stored one, so bound views are not refreshed by
 * repeated equal assignments.
 */
namespace Velmelia.Interop.Persona.Data.Home
{
    public class FolderHomeItem : HomeItem
    {
        private int m_depth;
        private string m_path;
        private bool m_storePath;
        private bool m_expanded;
        private bool m_expandable;

        public virtual int Depth
        {
            get { return m_depth; }
        }

        public virtual string Path
        {
            get { return m_path; }
            set
            {
                // Equals(object, object) compares strings by value, so assigning an equal but
                // separate string raises no notification.
                if (!Equals(m_path, value))
                {
                    m_path = value;
                    OnPropertyChanged("Path");
                }
            }
        }

        public virtual bool IsStorePath
        {
            get { return m_storePath; }
        }

        public virtual bool IsExpandable
        {
            get { return m_expandable; }
        }

        public virtual bool IsExpanded
        {
            get { return m_expanded; }
            set
            {
                if (!Equals(m_expanded, value))
                {
                    m_expanded = value;
                    OnPropertyChanged("IsExpanded");
                }
            }
        }
    }
}
