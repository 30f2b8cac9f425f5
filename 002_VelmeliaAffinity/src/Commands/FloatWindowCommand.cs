/*
 * Detaches the current document window into a floating window sized from the view's on-screen
 * dimensions. CanExecute requires the active render control to be not floating, the opposite of
 * the test in DockWindowCommand.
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
    /// Command to float the current document window
    /// </summary>
    public class FloatWindowCommand : ViewCommand
    {
        public override bool CanExecute(object parameter)
        {
            IDocumentViewService view = Application.Current.GetService<IDocumentViewService>();
            IDocumentView document = view.CurrentView;

            return document != null && 
                   document.RenderControl != null && 
                   FloatingWindow.GetIsFloating(document.RenderControl) == false;
        }

        public override void Execute(object parameter)
        {
            IDocumentViewService view = Application.Current.GetService<IDocumentViewService>();
            IDocumentView document = view.CurrentView;
            // Unlike CanExecute, this dereferences the view and render control without null
            // checks.
            StudioDocumentPage page = document.RenderControl.DataContext as StudioDocumentPage;
            if (page != null)
            {
                // The floating size copies the current pixel width and adds 30 to the height, so
                // an 800 by 600 view floats at 800 by 630; it is set before DockHelper.Float is
                // called with the page's own window profile.
                page.FloatingSize = new SplitterLengths(new SplitterLength(document.RenderControl.ActualWidth, SplitterUnitType.Pixel),
                    new SplitterLength(document.RenderControl.ActualHeight + 30, SplitterUnitType.Pixel));

                DockHelper.Float(page, page.WindowProfile);
            }
        }
    }

}
