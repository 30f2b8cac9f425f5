namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One export file type of a values provider: the title shown in the list and the file type it stands for.
    /// </summary>
    public class FileTypeItem
    {
        private string m_title;
        private FileType m_value;

        public FileTypeItem(string title, FileType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual FileType Value
        {
            get { return m_value; }
        }
    }
}
