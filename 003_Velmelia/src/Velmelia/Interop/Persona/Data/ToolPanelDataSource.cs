using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of a tool panel: the panel that a tool opens over a document view, closed by
    /// applying or cancelling the tool's work.
    /// </summary>
    public abstract partial class ToolPanelDataSource : DataSource
    {
        private IDocumentView m_documentView;
        protected string m_title;
        private bool m_isPreview;

        protected ToolPanelDataSource()
        {
        }

        protected ToolPanelDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The view the panel works on.
        /// </summary>
        public virtual IDocumentView DocumentView
        {
            get { return m_documentView; }
            set
            {
                if (m_documentView != value)
                {
                    m_documentView = value;
                    OnDocumentViewChanged();
                    OnPropertyChanged("DocumentView");
                }
            }
        }

        /// <summary>
        /// The title shown on the panel.
        /// </summary>
        public virtual string Title
        {
            get { return m_title; }
            set
            {
                if (m_title != value)
                {
                    m_title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// True while the user is still changing a setting, so that what is sent to the engine is
        /// only shown, not yet committed.
        /// </summary>
        public virtual bool IsPreview
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isPreview; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isPreview != value)
                {
                    m_isPreview = value;
                    OnPropertyChanged("IsPreview");
                }
            }
        }

        /// <summary>
        /// True when closing the panel without applying drops the tool's work.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ShouldCancelOnClose()
        {
            return true;
        }

        protected virtual void OnDocumentViewChanged()
        {
        }
    }
}
