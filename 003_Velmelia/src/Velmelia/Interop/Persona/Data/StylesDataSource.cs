using System.Collections.ObjectModel;
using System.Windows.Input;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the styles page: the styles of the chosen category, and the command that
    /// makes styles from the selection.
    /// </summary>
    public partial class StylesDataSource : DataSource
    {
        private ObservableCollection<object> m_selectedCategory = new ObservableCollection<object>();
        private DelegateCommand m_addStylesFromSelectionCommand;

        /// <summary>
        /// If creating the command throws, the base is disposed so a half-built instance does not
        /// keep what the base constructor acquired.
        /// </summary>
        public StylesDataSource()
            : base(Application.Current)
        {
            bool created = false;
            try
            {
                m_addStylesFromSelectionCommand = new DelegateCommand(AddStylesFromSelection, CanAddStylesFromSelection);
                created = true;
            }
            finally
            {
                if (!created)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The styles of the chosen category, in the order the page lists them.
        /// </summary>
        public virtual ObservableCollection<object> SelectedCategory
        {
            get { return m_selectedCategory; }
            set
            {
                if (m_selectedCategory != value)
                {
                    m_selectedCategory = value;
                    OnPropertyChanged(nameof(SelectedCategory));
                }
            }
        }

        public virtual ICommand AddStylesFromSelectionCommand
        {
            get { return m_addStylesFromSelectionCommand; }
        }
    }
}
