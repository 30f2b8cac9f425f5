using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The data of the new focus merge document dialog: the source images dropped on it, in the
    /// order they were added, whose paths the merge takes.
    /// </summary>
    public class NewFocusMergeDocumentDialogDataSource : INewFocusMergeDocumentDialogDataSource
    {
        /// <summary>
        /// One source image of the merge, shown in the dialog's list by its file name.
        /// </summary>
        public class Image
        {
            private readonly string m_path;
            private readonly NewFocusMergeDocumentDialogDataSource m_owner;

            public Image(string path, NewFocusMergeDocumentDialogDataSource owner)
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

        /// <summary>
        /// The develop preset applied to raw sources; the dialog offers no choice, so it stays 0,
        /// which names none.
        /// </summary>
        private uint m_developPresetUID;

        public NewFocusMergeDocumentDialogDataSource(Window owner)
        {
            m_owner = owner;
        }

        public ObservableCollection<Image> Images
        {
            get { return m_images; }
        }

        /// <summary>
        /// The paths of the source images, in the order they were added.
        /// </summary>
        public IList<string> GetPaths()
        {
            List<string> paths = new List<string>(m_images.Count);
            foreach (Image image in m_images)
            {
                paths.Add(image.Path);
            }
            return paths;
        }

        public uint GetDevelopPresetUID()
        {
            return m_developPresetUID;
        }
    }
}
