using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Behind the new document dialog: its document presets, grouped in categories. A preset that
    /// the user makes is named and put in a category by the create document preset dialog.
    /// </summary>
    public partial class NewDocumentDialogDataSource : DataSource
    {
        /// <summary>
        /// A category of document presets.
        /// </summary>
        public class Category
        {
        }

        /// <summary>
        /// A document preset: its id (-1 until the preset is stored), the category it is in, its
        /// title, and whether the user made it.
        /// </summary>
        public class DocumentPreset
        {
            private readonly int m_id;
            private readonly bool m_isUserPreset;

            /// <summary>
            /// A new user preset in the category, not stored yet and not named yet.
            /// </summary>
            public DocumentPreset(Category parent)
                : this(-1, parent, null, true)
            {
            }

            public DocumentPreset(int id, Category parent, string title, bool isUserPreset)
            {
                m_id = id;
                Parent = parent;
                Title = title;
                m_isUserPreset = isUserPreset;
            }

            public Category Parent { get; set; }

            public string Title { get; set; }
        }
    }
}
