/*
 * Presents one cell format of a table format to the UI as a bindable data source. It owns a
 * NativeCellFormat, created in the constructor and disposed last on the Dispose(true) path, and
 * reads native cell state through it. UpdateParagraphStyle uses that state to resolve the cell's
 * paragraph style name against the parent table format. Most setters store a value only when it
 * differs from the current one and then raise PropertyChanged, some after running an On...Changed
 * hook. The edge fill and edge stroke handlers apply the change, ask the parent
 * TableFormatDataSource to redraw through CurrentFormatChanged, and, except for the edge fill
 * preview, regenerate the image and raise "Image". RetriggerCommand makes this instance the
 * parent's selected cell format.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Media;
using Kernel;
using Velmelia.Interop.Persona;
using System.Windows.Input;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Data
{
    public partial class CellFormatDataSource : DataSource
    {
        private readonly NativeCellFormat m_pFormat;          // Holds a pointer to the DocumentCellFormat object.

        // Properties
        private IFillDataSource    m_pFill;          // Holds a pointer to the TableCellFillOptions object.
        private IFillDataSource    m_pEdgeFill;      // Holds a pointer to the EdgeFillOptions object.
        private StrokeDataSource   m_pEdgeStroke;    // Holds a pointer to the EdgeStroke object.
        private Int32              m_index;          // Cell Format index.
        private Brush              m_brush;          // Brush for the Cell Format.
        private RasterImageSource  m_image;          // Preview image for the Cell Format.

        // Colour Profiles
        protected ColourProfiles m_profiles;

        /// <summary>
        /// Owning table format. The edge fill, edge stroke and retrigger handlers and
        /// UpdateParagraphStyle dereference it, and DisposeLocal sets it to null, so those members
        /// throw NullReferenceException once the instance is disposed.
        /// </summary>
        private TableFormatDataSource m_parent;
        private String                m_name;

        private TableEdge m_edge;

        // Insets for the cell.
        private UnitValue  m_insetLeft;
        private UnitValue  m_insetRight;
        private UnitValue  m_insetTop;
        private UnitValue  m_insetBottom;
        private Boolean    m_linkInsets;
        private Boolean    m_isPreview;

        // Cell text alignment settings.
        private CellParagraphStyle     m_paragraphStyle;
        private CellVerticalAlignment  m_verticalAlignment;       // Vertical alignment of the text in the cell.

        private Boolean m_isFormat;
        private Boolean m_isEdgeFill;
        private Boolean m_isEdgeStroke;

        // Commands
        protected ICommand m_cellFillCommand;
        protected ICommand m_cellFillPreviewCommand;
        protected ICommand m_cellFillCancelCommand;
        protected ICommand m_edgeFillCommand;
        protected ICommand m_edgeFillPreviewCommand;
        protected ICommand m_edgeFillCancelCommand;
        protected ICommand m_edgeStrokeChangedCommand;
        protected ICommand m_edgeStrokePreviewCommand;
        protected ICommand m_copyFormatCommand;       
        protected ICommand m_deleteFormatCommand;
        protected ICommand m_editFormatCommand;
        protected ICommand m_retriggerCommand;
        protected ICommand m_resetStrokeFillCommand;

        // Initial advance
        protected UnitValue m_minInitialAdvance;
        protected UnitValue m_minMinimumInitialAdvance;

        protected Int32 m_initialAdvanceType;

        /// <summary>
        /// A cell format of the table format, as the engine half makes one for each of its Cells;
        /// retriggering it makes it the table format's selected cell format.
        /// </summary>
        public CellFormatDataSource(Services.IServiceProvider serviceProvider, TableFormatDataSource parent)
            : base(serviceProvider)
        {
            // Created once per instance and readonly. It is released only on the Dispose(true)
            // path, after DisposeLocal and base.Dispose have run.
            m_pFormat = new NativeCellFormat();
            m_parent = parent;
            // Only the retrigger command is created here. It routes to OnRetrigger, which ignores
            // the command parameter.
            m_retriggerCommand = new Commands.DelegateCommand(OnRetrigger);
        }

        public virtual IFillDataSource Fill
        {
            get
            {
                return m_pFill;
            }
            set
            {
                // This change test also covers null. With m_pFill null, the null-conditional call
                // gives null, the lifted ! keeps it null, and ?? falls back to value != null, so
                // null to null is no change while null to an object is one. With m_pFill set, the
                // result is !Equals(value). Only a change stores the value and raises
                // PropertyChanged, and the other reference-typed setters use the same pattern.
                if (!m_pFill?.Equals(value) ?? value != null)
                {
                    m_pFill = value;
                    OnPropertyChanged("Fill");
                }
            }
        }

        public virtual IFillDataSource EdgeFill
        {
            get
            {
                return m_pEdgeFill;
            }
            set
            {
                if (!m_pEdgeFill?.Equals(value) ?? value != null)
                {
                    m_pEdgeFill = value;
                    OnPropertyChanged("EdgeFill");
                }
            }
        }

        /// <summary>
        /// DisposeLocal disposes whatever stroke is held here, so an instance assigned to this
        /// property is disposed along with this data source.
        /// </summary>
        public virtual StrokeDataSource EdgeStroke
        {
            get
            {
                return m_pEdgeStroke;
            }
            set
            {
                if (!m_pEdgeStroke?.Equals(value) ?? value != null)
                {
                    m_pEdgeStroke = value;
                    OnPropertyChanged("EdgeStroke");
                }
            }
        }

        public virtual Int32 Index
        {
            get
            {
                return m_index;
            }
            set
            {
                // Value comparison, so assigning the current index raises no notification.
                if (m_index != value)
                {
                    m_index = value;
                    OnPropertyChanged("Index");
                }
            }
        }

        public virtual String Name
        {
            get
            {
                return m_name;
            }
            set
            {
                if (!m_name?.Equals(value) ?? value != null)
                {
                    m_name = value;
                    // The hook runs before the notification, so listeners of "Name" observe the
                    // state the hook leaves behind.
                    OnNameChanged();
                    OnPropertyChanged("Name");
                }
            }
        }

        public virtual Brush Brush
        {
            get
            {
                return m_brush;
            }
        }

        public RasterImageSource Image
        {
            get
            {
                // Every read regenerates the image with GenerateImage(false), not only reads after
                // a format change. The handlers below call GenerateImage(true) and then raise
                // "Image" so that bindings read this property again.
                GenerateImage(false);
                return m_image;
            }
        }

        public virtual TableEdge Edge
        {
            get
            {
                return m_edge;
            }
            set
            {
                if (m_edge != value)
                {
                    m_edge = value;
                    // OnEdgeChanged runs before "Edge" is raised, in the same order as the other
                    // hooked setters.
                    OnEdgeChanged();
                    OnPropertyChanged("Edge");
                }
            }
        }

        public virtual ICommand CellFillCommand
        {
            get
            {
                return m_cellFillCommand;
            }
        }

        public virtual ICommand CellFillPreviewCommand
        {
            get
            {
                return m_cellFillPreviewCommand;
            }
        }

        public virtual ICommand CellFillCancelCommand
        {
            get
            {
                return m_cellFillCancelCommand;
            }
        }

        public virtual ICommand EdgeFillCommand
        {
            get
            {
                return m_edgeFillCommand;
            }
        }

        public virtual ICommand EdgeFillPreviewCommand
        {
            get
            {
                return m_edgeFillPreviewCommand;
            }
        }

        public virtual ICommand EdgeFillCancelCommand
        {
            get
            {
                return m_edgeFillCancelCommand;
            }
        }

        public virtual ICommand EdgeStrokeChangedCommand
        {
            get
            {
                return m_edgeStrokeChangedCommand;
            }
        }

        public virtual ICommand EdgeStrokePreviewCommand
        {
            get
            {
                return m_edgeStrokePreviewCommand;
            }
        }

        public virtual ICommand RetriggerCommand
        {
            get
            {
                return m_retriggerCommand;
            }
        }

        public virtual ICommand ResetStrokeFillCommand
        {
            get
            {
                return m_resetStrokeFillCommand;
            }
        }

        // External dispose method
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // On the disposing path the three releases are nested in finally blocks.
            // base.Dispose(true) still runs if DisposeLocal throws, m_pFormat is still disposed if
            // either earlier step throws, and the first exception still propagates.
            if (disposing)
            {
                try
                {
                    DisposeLocal();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pFormat.Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path only the base class is released; m_pFormat and the fields
                // that DisposeLocal handles are left untouched.
                base.Dispose(false);
            }
        }

        private void DisposeLocal()
        {
            // Stroke and Fill widget state variable cleanup
            m_pFill = null;
            // The two fill sources are only dropped, not disposed. The edge stroke and preview
            // image below are disposed before their fields are cleared.
            m_pEdgeFill = null;

            m_pEdgeStroke?.Dispose();
            m_pEdgeStroke = null;

            m_image?.Dispose();
            m_image = null;

            m_parent = null;

            // The inset values are disposed, but their fields keep the references, so InsetLeft
            // and the other inset getters still return these objects afterwards.
            m_insetLeft?.Dispose();
            m_insetRight?.Dispose();
            m_insetTop?.Dispose();
            m_insetBottom?.Dispose();

            // Keeps this instance reachable until all of the cleanup above has finished.
            GC.KeepAlive(this);
        }

        public virtual UnitValue InsetLeft
        {
            get
            {
                return m_insetLeft;
            }
            set
            {
                if (!m_insetLeft?.Equals(value) ?? value != null)
                {
                    m_insetLeft = value;
                    OnInsetLeftChanged();
                    OnPropertyChanged("InsetLeft");
                }
            }
        }

        public virtual UnitValue InsetRight
        {
            get
            {
                return m_insetRight;
            }
            set
            {
                if (!m_insetRight?.Equals(value) ?? value != null)
                {
                    m_insetRight = value;
                    OnInsetRightChanged();
                    OnPropertyChanged("InsetRight");
                }
            }
        }

        public virtual UnitValue InsetTop
        {
            get
            {
                return m_insetTop;
            }
            set
            {
                if (!m_insetTop?.Equals(value) ?? value != null)
                {
                    m_insetTop = value;
                    OnInsetTopChanged();
                    OnPropertyChanged("InsetTop");
                }
            }
        }

        public virtual UnitValue InsetBottom
        {
            get
            {
                return m_insetBottom;
            }
            set
            {
                if (!m_insetBottom?.Equals(value) ?? value != null)
                {
                    m_insetBottom = value;
                    OnInsetBottomChanged();
                    OnPropertyChanged("InsetBottom");
                }
            }
        }

        public virtual Boolean LinkInsets
        {
            get
            {
                return m_linkInsets;
            }
            set
            {
                // A plain store with no hook and no PropertyChanged, unlike the inset setters.
                // IsPreview below behaves the same way.
                m_linkInsets = value;
            }
        }

        public virtual Boolean IsPreview
        {
            get
            {
                return m_isPreview;
            }
            set
            {
                m_isPreview = value;
            }
        }

        public virtual CellVerticalAlignment VerticalAlignment
        {
            get
            {
                return m_verticalAlignment;
            }
            set
            {
                if (m_verticalAlignment != value)
                {
                    m_verticalAlignment = value;
                    OnVerticalAlignmentChanged();
                    OnPropertyChanged("VerticalAlignment");
                }
            }
        }

        public virtual CellParagraphStyle ParagraphStyle
        {
            get
            {
                return m_paragraphStyle;
            }
            set
            {
                if (!m_paragraphStyle?.Equals(value) ?? value != null)
                {
                    m_paragraphStyle = value;
                    OnParagraphStyleChanged();
                    OnPropertyChanged("ParagraphStyle");
                }
            }
        }

        public unsafe void UpdateParagraphStyle()
        {
            // Get the paragraph style for a cell.
            String name = Module1.GetStyleName(Module1.GetTextStyle(Module1.GetCellTextStyle(m_pFormat.Get())));
            // The field is assigned directly rather than through ParagraphStyle, so
            // OnParagraphStyleChanged does not run. The notification is raised even when the style
            // found is the one already held.
            m_paragraphStyle = m_parent.FindParagraphStyle(name);
            OnPropertyChanged("ParagraphStyle");
        }

        public virtual bool IsFormat
        {
            get
            {
                return m_isFormat;
            }
            set
            {
                if (m_isFormat != value)
                {
                    m_isFormat = value;
                    OnPropertyChanged("IsFormat");
                }
            }
        }

        public virtual bool IsEdgeFill
        {
            get
            {
                return m_isEdgeFill;
            }
            set
            {
                if (m_isEdgeFill != value)
                {
                    m_isEdgeFill = value;
                    OnPropertyChanged("IsEdgeFill");
                }
            }
        }

        public virtual bool IsEdgeStroke
        {
            get
            {
                return m_isEdgeStroke;
            }
            set
            {
                if (m_isEdgeStroke != value)
                {
                    m_isEdgeStroke = value;
                    OnPropertyChanged("IsEdgeStroke");
                }
            }
        }

        public virtual Int32 InitialAdvanceType
        {
            get
            {
                return m_initialAdvanceType;
            }
            set
            {
                // There is no equality check here. Every assignment, even of the current value,
                // runs OnInitialAdvanceTypeChanged and raises PropertyChanged, and
                // MinimumInitialAdvance behaves the same way.
                m_initialAdvanceType = value;
                OnInitialAdvanceTypeChanged();
                OnPropertyChanged("InitialAdvanceType");
            }
        }

        public virtual UnitValue MinimumInitialAdvance
        {
            get
            {
                // MinimumInitialAdvance is backed by m_minInitialAdvance, while
                // MinMinimumInitialAdvance below is backed by m_minMinimumInitialAdvance.
                return m_minInitialAdvance;
            }
            set
            {
                m_minInitialAdvance = value;

                OnMinimumInitialAdvanceChanged();
                OnPropertyChanged("MinimumInitialAdvance");
            }
        }

        public virtual UnitValue MinMinimumInitialAdvance
        {
            get
            {
                return m_minMinimumInitialAdvance;
            }
            set
            {
                // Unlike MinimumInitialAdvance, this setter compares values first and has no hook.
                if (!m_minMinimumInitialAdvance?.Equals(value) ?? value != null)
                {
                    m_minMinimumInitialAdvance = value;
                    OnPropertyChanged("MinMinimumInitialAdvance");
                }
            }
        }

        protected void OnCellFillCancel(Object @object)
        { 
        }

        /// <summary>
        /// Committed edge fill: after SetEdgeFill, the parent is called with true as its first
        /// argument, and the image is regenerated. The preview handler below passes false and
        /// leaves the image as it is.
        /// </summary>
        protected void OnEdgeFill(Object @object)
        {
            SetEdgeFill();                             // Set the Fill options pointer.
            m_parent.CurrentFormatChanged(true, false);       // Redraw the preview and thumbnails.
            GenerateImage(true);                       // Redraw the preview and thumbnails.
            OnPropertyChanged("Image");
        }

        protected void OnEdgeFillPreview(Object @object)
        {
            SetEdgeFill();                              // Set the Fill options pointer.
            m_parent.CurrentFormatChanged(false, false);       // Redraw the preview and thumbnails.
            // Keeps this instance reachable until the parent's redraw call has returned.
            GC.KeepAlive(this);
        }

        protected void OnEdgeFillCancel(Object @object)
        { 
        }

        /// <summary>
        /// The commit and preview stroke handlers differ only in the first argument they pass to
        /// CurrentFormatChanged; both regenerate the image. The parameter must be a
        /// StrokeDataSource or null, because the cast throws InvalidCastException for any other
        /// type.
        /// </summary>
        protected void OnEdgeStroke(Object @object)
        {
            // Handle change with no preview.
            SetEdgeStroke((StrokeDataSource)@object);
            m_parent.CurrentFormatChanged(true, false);      // Redraw the preview and thumbnails.
            GenerateImage(true);
            OnPropertyChanged("Image");
        }

        protected void OnEdgeStrokePreview(Object @object)
        {
            // Handle preview change.
            SetEdgeStroke((StrokeDataSource)@object);
            m_parent.CurrentFormatChanged(false, false);      // Redraw the preview and thumbnails.
            GenerateImage(true);
            OnPropertyChanged("Image");
        }

        protected void OnRetrigger(Object @object)
        {
            // Makes this instance the parent's selected cell format, whatever parameter the
            // command passed.
            m_parent.SetSelectedCellFormat(this);
        }
    }
}
