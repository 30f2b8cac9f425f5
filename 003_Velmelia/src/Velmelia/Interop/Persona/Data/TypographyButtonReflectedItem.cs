/*
 * Reflected placeholder item holding a toolbar data source that raises a change notification only
 * when a different value is assigned.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class TypographyButtonReflectedItem : ReflectedCustomPlaceholderItem
    {
        private ToolBarItemDataSource m_dataSource;

        public virtual ToolBarItemDataSource DataSource
        {
            get => m_dataSource;
            set
            {
                if (m_dataSource != value)
                {
                    m_dataSource = value;
                    // Assigning the same value again raises no notification.
                    OnPropertyChanged(nameof(DataSource));
                }
            }
        }
    }
}
