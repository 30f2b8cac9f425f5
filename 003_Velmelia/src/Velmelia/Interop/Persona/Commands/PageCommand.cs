using System;
using System.Linq;
using System.Text;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Commands related to navigating, adding, or deleting pages in a document
    /// </summary>
    public abstract partial class PageCommand : Command
    {
        /// <summary>
        /// Null means the command acts on whichever view is current.
        /// </summary>
        private IDocumentView m_contextView;


        /// <summary>
        /// Gets or sets the targetted document view for the command
        /// </summary>
        public virtual IDocumentView ContextView
        {
            // May be null, in which case ContextTool falls back to the current tool.
            get { return m_contextView; }

            set { m_contextView = value; }
        }

        /// <summary>
        /// Gets the current tool associated with the Context View
        /// </summary>
        public Tool ContextTool
        {
            get
            {
                // Copied to a local so that the null test and the dereference both use the same
                // value.
                IDocumentView pContextView = m_contextView;
                // Without a context view this uses the application's current tool.
                return (pContextView != null) ? pContextView.Tool : this.GetCurrentTool();
            }
        }

        /// <summary>
        /// Notifies the command app of changes to the state of the command.
        /// </summary>
        /// <remarks>
        /// For example, changes to the Enabled or Text state of a command that may require the command to be updated. 
        /// </remarks>
        public override void UpdateState()
        {
            // The base update runs first, so the enabled state is refreshed before the
            // description.
            base.UpdateState();

            // The description depends on whether the document has artboards, so it is re-raised on
            // every state update.
            OnPropertyChanged("Description");
        }

        /// <summary>
        /// Activates the context view for the command if it is not already the active view
        /// </summary>
        protected void ActivateContext()
        {
            // Switches views only when a context view exists and its tool differs from the current
            // one. With no context view nothing changes.
            if(ContextTool != GetCurrentTool() && m_contextView != null)
                this.GetService<IDocumentViewService>().CurrentView = m_contextView;
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Command to add a single page to the current document
    /// </summary>
    public class AddPageCommand : PageCommand
    {
    }

    /// <summary>
    /// Command to add multiple pages to the current document
    /// </summary>
    public class AddPagesCommand : PageCommand
    {
        #region Properties

        /// <summary>
        /// Gets the Text property
        /// </summary>
        public override string Text
        {
            get
            {
                // Uses a separate string when the command acts on master pages.
                return LoadString(IsMaster() ? "MasterText" : "Text");
            }
        }
        #endregion
    }

    /// <summary>
    /// Command to add page(s) from file to the current document
    /// </summary>
    public class AddPagesFromFileCommand : PageCommand
    {
    }

    /// <summary>
    /// Command to delete a page or all pages from document
    /// </summary>
    public class DeletePagesCommand : PageCommand
    {
        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter">command parameter</param>
        public override void Execute(object parameter)
        {
            // Master pages and normal pages use different dialogs and data sources.
            if(IsMaster())
            {
                // as master page deletion may impact all spreads, seek confirmation from the user
                DeleteMasterPagesDataSource dataSource = this.GetService<IUserInterfaceService>().CreateDeleteMasterPagesDataSource();

                // The dialog asks the user to confirm, because deleting master pages can affect
                // all spreads.
                if (this.GetService<IUserInterfaceService>().ShowDeleteMasterPagesDialog(dataSource))
                    dataSource.Commit();
            }
            else
            {
                // The data source is built for the current application and seeded from the current
                // spread before the dialog is shown.
                DeletePagesDataSource dataSource = new DeletePagesDataSource(Application.Current);
                // Must run before the dialog so that the dialog opens on the current spread.
                dataSource.InitWithCurrentSpread();

                if (this.GetService<IUserInterfaceService>().ShowDeletePagesDialog(dataSource))
                    dataSource.Commit();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the Text property
        /// </summary>
        public override string Text
        {
            get
            {
                // Uses a separate string when the command acts on master pages.
                return LoadString(IsMaster() ? "MasterText" : "Text");
            }
        }
    }

    /// <summary>
    /// Command to go to a specific page in the current document
    /// </summary>
    public class GotoPageCommand : PageCommand
    {
        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter">command parameter</param>
        public override void Execute(object parameter)
        {
            // The context view is activated first, so the dialog acts on the intended view.
            ActivateContext();

            // Show goto page dialog
            if (IsMaster())
            {
                // Master page navigation gets its data source from the interface service rather
                // than constructing one directly.
                GotoMasterPageDataSource dataSource = this.GetService<IUserInterfaceService>().CreateGotoMasterPageDataSource();

                if (this.GetService<IUserInterfaceService>().ShowGotoMasterPageDialog(dataSource))
                    dataSource.Commit();
            }
            else
            {
                GotoPageDataSource dataSource = new GotoPageDataSource(Application.Current);
                if (this.GetService<IUserInterfaceService>().ShowGotoPageDialog(dataSource))
                    dataSource.Commit();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the Text property
        /// </summary>
        public override string Text
        {
            get
            {
                // Uses a separate string when the command acts on master pages.
                return LoadString(IsMaster() ? "MasterText" : "Text");
            }
        }
    }

    /// <summary>
    /// Command to go to the previous spread in the current document
    /// </summary>
    public class PreviousSpreadCommand : PageCommand
    {
        #region Properties

        /// <summary>
        /// Gets / sets Text property
        /// </summary>
        public override string Text
        {
            get
            {
                // Uses a separate string when the command acts on master pages.
                return LoadString(IsMaster() ? "MasterText" : "Text");
            }
        }

        /// <summary>
        /// Returns the command description used as the control tooltip
        /// </summary>
        public override string Description
        {
            get
            {
                // The tooltip says "artboard" in documents that have artboards and "spread"
                // otherwise.
                string result = (this.HasArtboards()) ? Application.Current.GetString("GoToPreviousArtboard_PageToolTip") : Application.Current.GetString("GoToPreviousSpread_PageToolTip");
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }

    /// <summary>
    /// Command to go to the next spread in the current document
    /// </summary>
    public class NextSpreadCommand : PageCommand
    {
        #region Properties

        /// <summary>
        /// Gets / sets Text property
        /// </summary>
        public override string Text
        {
            get
            {
                // Uses a separate string when the command acts on master pages.
                return LoadString(IsMaster() ? "MasterText" : "Text");
            }
        }

        /// <summary>
        /// Returns the command description used as the control tooltip
        /// </summary>
        public override string Description
        {
            get
            {
                // The tooltip says "artboard" in documents that have artboards and "spread"
                // otherwise.
                string result = (this.HasArtboards()) ? Application.Current.GetString("GoToNextArtboard_PageToolTip") : Application.Current.GetString("GoToNextSpread_PageToolTip");
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }

    /// <summary>
    /// Command to go to the next spread in the current document, with a prompt to confirm if page doesn't exist
    /// </summary>
    public class NextSpreadWithPromptCommand : PageCommand
    {
        #region Properties

        /// <summary>
        /// Returns the command description used as the control tooltip
        /// </summary>
        public override string Description
        {
            get
            {
                // Uses the same tooltip strings as NextSpreadCommand.
                string result = (HasArtboards()) ? Application.Current.GetString("GoToNextArtboard_PageToolTip") : Application.Current.GetString("GoToNextSpread_PageToolTip");
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }

    /// <summary>
    /// Command to go to the first spread in the current document
    /// </summary>
    public class FirstSpreadCommand : PageCommand
    {
        #region Properties

        /// <summary>
        /// Gets / sets Text property
        /// </summary>
        public override string Text
        {
            get
            {
                // Uses a separate string when the command acts on master pages.
                return LoadString(IsMaster() ? "MasterText" : "Text");
            }
        }

        /// <summary>
        /// Returns the command description used as the control tooltip
        /// </summary>
        public override string Description
        {
            get
            {
                // The tooltip says "artboard" in documents that have artboards and "spread"
                // otherwise.
                string result = (HasArtboards()) ? Application.Current.GetString("GoToFirstArtboard_PageToolTip") : Application.Current.GetString("GoToFirstSpread_PageToolTip");
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }

    /// <summary>
    /// Command to go to the last spread in the current document
    /// </summary>
    public class LastSpreadCommand : PageCommand
    {
        #region Properties

        /// <summary>
        /// Gets / sets Text property
        /// </summary>
        public override string Text
        {
            get
            {
                // Uses a separate string when the command acts on master pages.
                return LoadString(IsMaster() ? "MasterText" : "Text");
            }
        }

        /// <summary>
        /// Returns the command description used as the control tooltip
        /// </summary>
        public override string Description
        {
            get
            {
                // The tooltip says "artboard" in documents that have artboards and "spread"
                // otherwise.
                string result = (HasArtboards()) ? Application.Current.GetString("GoToLastArtboard_PageToolTip") : Application.Current.GetString("GoToLastSpread_PageToolTip");
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }

    /// <summary>
    /// Command to toggle the master spread of the current document
    /// </summary>
    public class ToggleMasterSpreadCommand : CheckedViewCommand
    {
    }

    /// <summary>
    /// Command to go to the previous spread in the current document, filtering any non existent
    /// </summary>
    public class PreviouslyViewedSpreadCommand : CheckedViewCommand
    {
    }
}
