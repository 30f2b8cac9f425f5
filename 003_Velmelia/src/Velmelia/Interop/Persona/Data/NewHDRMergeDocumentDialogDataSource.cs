using System.Collections.ObjectModel;
using System.Windows;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data of the new HDR merge document dialog: the source images dropped on it, in the
    /// order they were added.
    /// </summary>
    public class NewHDRMergeDocumentDialogDataSource
    {
        /// <summary>
        /// One source image of the merge, shown in the dialog's list by its file name.
        /// </summary>
        public class Image
        {
            private readonly string m_path;
            private readonly NewHDRMergeDocumentDialogDataSource m_owner;

            public Image(string path, NewHDRMergeDocumentDialogDataSource owner)
            {
                m_path = path;
                m_owner = owner;
            }

            public string Path
            {
                get { return m_path; }
            }

            public override string ToString()
            {
                return System.IO.Path.GetFileName(m_path);
            }
        }

        private readonly Window m_owner;
        private readonly ObservableCollection<Image> m_images = new ObservableCollection<Image>();

        public NewHDRMergeDocumentDialogDataSource(Window owner)
        {
            m_owner = owner;
        }

        public ObservableCollection<Image> Images
        {
            get { return m_images; }
        }
    }
}
