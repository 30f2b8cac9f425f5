using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the regions page of the AutoFocus persona panel
    /// </summary>
    public partial class AutoFocusPageDataSource : PageDataSource
    {
        /// <summary>
        /// Flag to indicate if the show auto focus regions button should be enabled
        /// </summary>
        private bool m_canShowAutoFocusRegions;

        /// <summary>
        /// Flag to indicate if the auto focus regions should be rendered over the document
        /// </summary>
        private bool m_showAutoFocusRegions;

        /// <summary>
        /// Autofocus length
        /// </summary>
        private string m_length;

        /// <summary>
        /// Autofocus mode
        /// </summary>
        private string m_mode;

        /// <summary>
        /// Autofocus beam
        /// </summary>
        private string m_beam;

        /// <summary>
        /// Autofocus points
        /// </summary>
        private string m_points;

        /// <summary>
        /// Autofocus valid flag
        /// </summary>
        private string m_valid;

        /// <summary>
        /// Autofocus circle of confusion diameter
        /// </summary>
        private string m_coc;

        /// <summary>
        /// Autofocus hyperfocal distance
        /// </summary>
        private string m_hyperfocal;

        /// <summary>
        /// Constructor
        /// </summary>
        public AutoFocusPageDataSource()
        {
        }

        /// <summary>
        /// Flag to indicate if the show auto focus regions button should be enabled
        /// </summary>
        public virtual bool CanShowAutoFocusRegions
        {
            // No setter exists; this flag and the readouts below change only through the fields,
            // so bindings to them are one-way.
            get { return m_canShowAutoFocusRegions; }
        }

        /// <summary>
        /// Flag to indicate if the auto focus regions should be rendered over the document
        /// </summary>
        public virtual bool ShowAutoFocusRegions
        {
            get { return m_showAutoFocusRegions; }
            set
            {
                // Equal values are ignored so the change hook and the notification fire only on a
                // real change.
                if (m_showAutoFocusRegions != value)
                {
                    m_showAutoFocusRegions = value;
                    // The hook runs before PropertyChanged, so listeners reacting to the
                    // notification see the hook's effects already applied.
                    OnShowAutoFocusRegionsChanged();
                    OnPropertyChanged("ShowAutoFocusRegions");
                }
            }
        }

        /// <summary>
        /// Autofocus length
        /// </summary>
        public virtual string Length
        {
            // The readouts are strings, so formatting happens before they reach this class and a
            // binding shows them unchanged.
            get { return m_length; }
        }

        /// <summary>
        /// Autofocus mode
        /// </summary>
        public virtual string Mode
        {
            get { return m_mode; }
        }

        /// <summary>
        /// Autofocus beam
        /// </summary>
        public virtual string Beam
        {
            get { return m_beam; }
        }

        /// <summary>
        /// Autofocus point
        /// </summary>
        public virtual string Points
        {
            get { return m_points; }
        }

        /// <summary>
        /// Autofocus valid flag
        /// </summary>
        public virtual string Valid
        {
            get { return m_valid; }
        }

        /// <summary>
        /// Autofocus circle of confusion
        /// </summary>
        public virtual string COC
        {
            get { return m_coc; }
        }

        /// <summary>
        /// Autofocus hyperfocal distance
        /// </summary>
        public virtual string Hyperfocal
        {
            get { return m_hyperfocal; }
        }

        /// <summary>
        /// Override to handle a change to the current document
        /// </summary>
        protected override void OnCurrentDocumentChanged()
        {
            base.OnCurrentDocumentChanged();
            // Switching documents refreshes the readouts so they never show values from the
            // previous document.
            Update();
        }

        /// <summary>
        /// Dispose of this object
        /// </summary>
        /// <param name="disposing">True if Dispose was called, false if from the finalizer</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches have empty try blocks; the finally still guarantees the base class is
            // disposed with the matching flag.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // Finalizer path passes false so the base releases only unmanaged state.
                    base.Dispose(false);
                }
            }
        }
    } // eo class AutoFocusPageDataSource
} // eo namespace Velmelia.Interop.Persona.Data
