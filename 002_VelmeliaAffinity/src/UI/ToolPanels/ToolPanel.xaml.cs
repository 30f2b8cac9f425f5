/*
 * Base for tool panels that records in m_closeAction how a close was requested and acts on it once
 * the window has closed. Apply, Cancel and CloseWithoutCommit each set the action and then call
 * Close. OnClosed then calls the data source's OnApply or OnCancel, or does nothing. For a plain
 * close while the document's tool type is not changing, it lets the data source choose between
 * cancelling and reverting the document to its last non-effect tool.
 */
using Velmelia.Interop.Persona;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velmelia.Interop.Persona.Data;
using Velmelia.Affinity.UI.Dialogs;
using System.Windows.Media.Animation;

namespace Velmelia.Affinity.UI.ToolPanels
{
    /// <summary>
    /// Base class for an MVC style tool panel
    /// </summary>
    public class ToolPanel : AffinityDialog, IKeyboardFocusClient
    {
        protected enum CloseAction
        {
            Apply,
            Cancel,
            Close,
            Nothing
        }

        public IDocumentView DocumentView
        {
            get
            {
                // The view is stored on the data source, so DataContext must already hold a
                // ToolPanelDataSource.
                return DataSource.DocumentView;
            }
            set
            {
                DataSource.DocumentView = value;
            }
        }

        /// <summary>
        /// This is the default for any Close() not preceded by Apply, Cancel or CloseWithoutCommit.
        /// </summary>
        protected CloseAction m_closeAction = CloseAction.Close;

        public ToolPanel()
        {
            MoveWithParent = true;
        }


        public void CloseWithoutCommit()
        {
            // Nothing makes OnClosed skip every data source call.
            m_closeAction = CloseAction.Nothing;
            Close();
        }

        /// <summary>
        /// A plain tool panel claims no key; the document keeps them.
        /// </summary>
        public virtual bool HandlesKey(System.Windows.Input.Key key)
        {
            return false;
        }

        /// <summary>
        /// Get the expected datasource
        /// </summary>
        public ToolPanelDataSource DataSource
        {
            get
            {
                // A DataContext of another type throws InvalidCastException here; a null
                // DataContext returns null.
                return (ToolPanelDataSource)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }
   
        #region Events
        protected void Apply()
        {
            m_closeAction = CloseAction.Apply;
            Close();
        }

        protected void Cancel()
        {
            m_closeAction = CloseAction.Cancel;
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            if (m_closeAction == CloseAction.Apply)
            {
                this.DataSource.OnApply();
            }
            else if (m_closeAction == CloseAction.Cancel)
            {
                this.DataSource.OnCancel();
            }

            else if (m_closeAction == CloseAction.Close && !this.DocumentView.Document.ToolTypeChanging)
            {
                if (this.DataSource.ShouldCancelOnClose())
                {
                    this.DataSource.OnCancel();
                }
                else
                {
                    this.DocumentView.Document.RevertToLastNonEffectTool();
                }
            }

            // Reset so a later close without Apply or Cancel counts as a plain close again.
            m_closeAction = CloseAction.Close;
            base.OnClosed(e);
        }

        #endregion
    }
}
