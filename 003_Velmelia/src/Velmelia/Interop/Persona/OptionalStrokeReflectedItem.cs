using System;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// An SDK class used to wrap a stroke object, with added commands so that it can interact with a reflected UI within a tool.
    /// </summary>
    public class OptionalStrokeReflectedItem : NotifyingObject
    {

        #region Private member variables
        private bool m_isSet;
        private bool m_hideTool;
        private IStrokeDataSource m_strokeStyle;
        private ICommand m_begincommand;
        private ICommand m_continuecommand;
        private ICommand m_endcommand;
        private ICommand m_cancelcommand;
        #endregion

        #region Protected member variables
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the value of the stroke
        /// </summary>
        public virtual IStrokeDataSource Stroke
        {
            get
            {
                return m_strokeStyle;
            }
            set
            {
                // Equals avoids raising a change notification when the same stroke, or null again,
                // is assigned.
                if (!Equals(m_strokeStyle, value))
                {
                    m_strokeStyle = value;
                    OnPropertyChanged("Stroke");
                }
            }
        }

        /// <summary>
        /// Locks the UI for when it's being used
        /// </summary>
        public virtual ICommand BeginCommand
        {
            get { return m_begincommand; }
            set
            {
                if (!Equals(m_begincommand, value))
                {
                    m_begincommand = value;
                    OnPropertyChanged("BeginCommand");
                }
            }
        }

        /// <summary>
        /// Command on each continued update,  Does nothing but kept around for symmetry between intializations
        /// </summary>
        public virtual ICommand ContinueCommand
        {
            get { return m_continuecommand; }
            set
            {
                if (!Equals(m_continuecommand, value))
                {
                    m_continuecommand = value;
                    OnPropertyChanged("ContinueCommand");
                }
            }
        }


        /// <summary>
        /// Unlocks and unhijacks the UI, ending the use
        /// </summary>
        public virtual ICommand EndCommand
        {
            get { return m_endcommand; }
            set
            {
                if (!Equals(m_endcommand, value))
                {
                    m_endcommand = value;
                    OnPropertyChanged("EndCommand");
                }
            }
        }

        /// <summary>
        /// Cancels the reflected UI, and unhijacks the UI
        /// </summary>
        public virtual ICommand CancelCommand
        {
            get { return m_cancelcommand; }
            set
            {
                if (!Equals(m_cancelcommand, value))
                {
                    m_cancelcommand = value;
                    OnPropertyChanged("CancelCommand");
                }
            }
        }

        /// <summary>
        /// Whether the stroke is set
        /// </summary>
        public virtual bool IsSet
        {
            // IsSet is stored separately from Stroke, so it is not updated when Stroke changes and
            // the two can disagree.
            get { return m_isSet; }
            set
            {
                if(m_isSet != value)
                {
                    m_isSet = value;
                    OnPropertyChanged("IsSet");
                }
            }
        }

        /// <summary>
        /// Whether the current tool is hidden while the stroke is being edited
        /// </summary>
        public virtual bool HideTool
        {
            get { return m_hideTool; }
            set
            {
                if (m_hideTool != value)
                {
                    m_hideTool = value;
                    OnPropertyChanged("HideTool");
                }
            }
        }

        #endregion

        #region Constructors
        #endregion

        #region Public methods
        #endregion

        #region Protected properties
        #endregion

        #region Protected methods


        /// <summary>
        /// Hides the tool of the current view when required
        /// </summary>
        protected void OnBegin(object @object)
        {
            if (HideTool)
            {
                // The view service is looked up at call time, so the tool of whichever view is
                // current when the stroke begins is the one hidden.
                var view = Application.Current.GetService<IDocumentViewService>().CurrentView;
                // With no current view there is no tool to hide, so the call does nothing.
                if (null != view)
                    view.HideTool();
            }
        }

        /// <summary>
        /// Shows the tool of the current view again when required
        /// </summary>
        protected void OnCancel(object @object)
        {
            // This mirrors OnBegin: if HideTool changes between begin and cancel, the tool may be
            // left hidden or shown without having been hidden.
            if (HideTool)
            {
                var view = Application.Current.GetService<IDocumentViewService>().CurrentView;
                if (null != view)
                    view.ShowTool();
            }
        }


        /// <summary>
        /// Create the data source
        /// </summary>
        /// <returns></returns>
        protected virtual IStrokeDataSource CreateDataSource()
        {
            // Each call builds a new data source on the running application; storing and disposing
            // it is left to the caller.
            return new StrokeDataSource(Application.Current);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Clears the stroke and disposes it
        /// </summary>
        private void ReleaseStroke()
        {
            // Copy the field before clearing the property, since setting Stroke to null drops the
            // only reference this object holds to the old stroke.
            var stroke = m_strokeStyle;
            // Clearing through the property rather than the field raises the "Stroke" change
            // notification, so bound UI lets go of the stroke before it is disposed.
            Stroke = null;
            // Only strokes that implement IDisposable are disposed; a null stroke fails the cast
            // and is skipped, so releasing twice does nothing.
            var disposable = stroke as IDisposable;
            if (null != disposable)
                disposable.Dispose();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Releases the stroke when disposing
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes sure the base class still disposes even if disposing the
                // stroke throws.
                try
                {
                    ReleaseStroke();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path the stroke is left alone, because other managed objects
                // may already have been finalized.
                base.Dispose(false);
            }
        }

        #endregion
    }
}
