namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of a table format.
    /// </summary>
    public partial class TableFormatDataSource : DataSource
    {
        private int m_borderLeft;
        private int m_borderRight;
        private int m_borderTop;
        private int m_borderBottom;
        private CellFormatDataSource m_selectedCellFormat;

        public TableFormatDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The number of columns at the left that take the format's left border cells.
        /// </summary>
        public virtual int BorderLeft
        {
            get { return m_borderLeft; }
            set
            {
                if (m_borderLeft != value)
                {
                    m_borderLeft = value;
                    OnPropertyChanged("BorderLeft");
                }
            }
        }

        /// <summary>
        /// The number of columns at the right that take the format's right border cells.
        /// </summary>
        public virtual int BorderRight
        {
            get { return m_borderRight; }
            set
            {
                if (m_borderRight != value)
                {
                    m_borderRight = value;
                    OnPropertyChanged("BorderRight");
                }
            }
        }

        /// <summary>
        /// The number of rows at the top that take the format's top border (header) cells.
        /// </summary>
        public virtual int BorderTop
        {
            get { return m_borderTop; }
            set
            {
                if (m_borderTop != value)
                {
                    m_borderTop = value;
                    OnPropertyChanged("BorderTop");
                }
            }
        }

        /// <summary>
        /// The number of rows at the bottom that take the format's bottom border (footer) cells.
        /// </summary>
        public virtual int BorderBottom
        {
            get { return m_borderBottom; }
            set
            {
                if (m_borderBottom != value)
                {
                    m_borderBottom = value;
                    OnPropertyChanged("BorderBottom");
                }
            }
        }

        /// <summary>
        /// The cell format picked in the format's preview, which the table format editor edits.
        /// </summary>
        public virtual CellFormatDataSource SelectedCellFormat
        {
            get { return m_selectedCellFormat; }
        }

        public void SetSelectedCellFormat(CellFormatDataSource cellFormat)
        {
            if (m_selectedCellFormat != cellFormat)
            {
                m_selectedCellFormat = cellFormat;
                OnPropertyChanged("SelectedCellFormat");
            }
        }
    }
}
