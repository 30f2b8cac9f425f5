/*
 * Moves the current floating document window back into the main docking area. CanExecute allows
 * this only when the active view's render control is marked floating, and Execute locates the
 * target group and page before handing both to DockHelper.
 */
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Command to dock the current floating document window
    /// </summary>
    public class DockWindowCommand : ViewCommand
    {
        public override bool CanExecute(object parameter)
        {
            IDocumentViewService view = Application.Current.GetService<IDocumentViewService>();
            IDocumentView document = view.CurrentView;

            return document != null && document.RenderControl != null && FloatingWindow.GetIsFloating(document.RenderControl) == true;

        }

        public override void Execute(object parameter)
        {
            WindowService window = Application.Current.GetService<IWindowService>() as WindowService;

            IDocumentViewService view = Application.Current.GetService<IDocumentViewService>();

            // The first StudioDocumentGroup found in the main site is the docking target; if none
            // exists, the command does nothing.
            StudioDocumentGroup group = window.GetMainSite().Find((i) => { return i is StudioDocumentGroup; }) as StudioDocumentGroup;

            IDocumentView document = view.CurrentView;

            if (group != null && document != null && document.RenderControl != null)
            {
                // The page is recovered from the render control's DataContext; any other
                // DataContext type leaves the window floating.
                StudioDocumentPage page = document.RenderControl.DataContext as StudioDocumentPage;
                if (page != null)
                    DockHelper.DockAt(group, page);
            }
        }

    }
}
