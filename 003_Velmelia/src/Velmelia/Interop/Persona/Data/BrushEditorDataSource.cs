
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the brush editor: the brush being edited (the gallery's brush, the brush of the
    /// selection, or a sub-brush of the brush that the owning editor edits), its nozzles and base
    /// texture; its sub-brushes are reordered by dragging them.
    /// </summary>
    public partial class BrushEditorDataSource : DataSource, IDragDropDataSource
    {
        private readonly IBrushGalleryManager m_manager;
        private readonly BrushEditorDataSource m_owner;
        private bool m_isEditingSelection;
        private IRasterBrushDataSource m_subBrush;
        private int m_selectedNozzleIndex;

        /// <summary>
        /// owner is the data source of the editor whose sub-brush this one edits, or null.
        /// </summary>
        public BrushEditorDataSource(IBrushGalleryManager manager, BrushEditorDataSource owner, Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            m_manager = manager;
            m_owner = owner;
        }

        /// <summary>
        /// True while the brush edited is the brush of the selection rather than a gallery brush.
        /// </summary>
        public bool IsEditingSelection
        {
            get { return m_isEditingSelection; }
            protected set
            {
                if (m_isEditingSelection != value)
                {
                    m_isEditingSelection = value;
                    OnPropertyChanged("IsEditingSelection");
                }
            }
        }

        /// <summary>
        /// The sub-brush of the brush edited, or null when it has none.
        /// </summary>
        public IRasterBrushDataSource SubBrush
        {
            get { return m_subBrush; }
            protected set
            {
                if (m_subBrush != value)
                {
                    m_subBrush = value;
                    OnPropertyChanged("SubBrush");
                }
            }
        }

        public int SelectedNozzleIndex
        {
            get { return m_selectedNozzleIndex; }
            set
            {
                if (m_selectedNozzleIndex != value)
                {
                    m_selectedNozzleIndex = value;
                    OnPropertyChanged("SelectedNozzleIndex");
                }
            }
        }
    }
}
