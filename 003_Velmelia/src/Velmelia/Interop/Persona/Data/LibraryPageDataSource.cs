using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the macro library page: the library's categories and the macros in them, shown as a
    /// list or as icons. Macros and categories are moved by dragging them; a category that is kept
    /// in step with the user's account (sync controlled) lends none of its macros to a drag.
    /// </summary>
    public partial class LibraryPageDataSource : DataSource
    {
        private bool m_isListMode;
        private readonly ObservableCollection<Macro> m_macros = new ObservableCollection<Macro>();

        public LibraryPageDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// True when the library is shown as a list, false when as icons.
        /// </summary>
        public bool IsListMode
        {
            get { return m_isListMode; }
            set
            {
                if (m_isListMode != value)
                {
                    m_isListMode = value;
                    OnPropertyChanged("IsListMode");
                }
            }
        }

        /// <summary>
        /// The macros of the library, each in its category, as the engine fills them while the page
        /// is connected.
        /// </summary>
        public ObservableCollection<Macro> Macros
        {
            get { return m_macros; }
        }

        /// <summary>
        /// A category of the library. Empty stands for no category: macros dropped on it belong to
        /// none.
        /// </summary>
        public class Category
        {
            public static readonly Category Empty = new Category(false);

            private readonly bool m_isSyncControlled;

            public Category(bool isSyncControlled)
            {
                m_isSyncControlled = isSyncControlled;
            }

            public bool IsSyncControlled
            {
                get { return m_isSyncControlled; }
            }
        }

        /// <summary>
        /// A macro of the library, in the category that holds it.
        /// </summary>
        public class Macro
        {
            private readonly Category m_parentCategory;

            public Macro(Category parentCategory)
            {
                m_parentCategory = parentCategory;
            }

            public Category ParentCategory
            {
                get { return m_parentCategory; }
            }
        }
    }
}
