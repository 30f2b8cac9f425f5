/*
 * Top-level category that groups home items, with an expand flag and a read-only path; unlike
 * FolderHomeItem, toggling IsExpanded raises no PropertyChanged.
 */
namespace Velmelia.Interop.Persona.Data.Home
{
    public class HomeCategory : HomeItem
    {
        public HomeCategory(int id, string title, string path) : base(id, null, title, "")
        {
            m_expanded = true;
            // Field initializers run before this body, so the path given here replaces the empty
            // default; the two-argument constructor keeps it empty.
            m_path = path;
        }

        private bool m_expanded = true;
        private string m_path = string.Empty;

        public HomeCategory(int id, string title) : base(id, null, title, "")
        {
        }

        public bool IsExpanded
        {
            get { return m_expanded; }
            set { m_expanded = value; }
        }

        public string Path
        {
            get { return m_path; }
            
        }
    }
}
