/*
 * Cycles the current view to the next view of the same document, wrapping from the last back to
 * the first. The file also holds SwitchToViewCommand, a SwitchToWindowCommand variant whose text
 * carries no number.
 */
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    internal class SwitchToNextViewCommand : Command
    {
        public SwitchToNextViewCommand()
        {
        }

        public override bool CanExecute(object parameter)
        {
            IDocumentViewService documentViewService = Application.Current.GetService<IDocumentViewService>();

            return documentViewService.CurrentView != null;
        }

        public override void Execute(object parameter)
        {
            IDocumentViewService documentViewService = Application.Current.GetService<IDocumentViewService>();

            IDocumentView currentDocumentView = documentViewService.CurrentView;
            if (currentDocumentView != null)
            {
                // Only the views of the current view's document are cycled, so views of other
                // documents are never reached.
                ReadOnlyCollection<IDocumentView> documentViewsForDocument = documentViewService.GetViewsForDocument(currentDocumentView.Document);
                for (int i = 0; i < documentViewsForDocument.Count; i++)
                {
                    if (documentViewsForDocument[i] == currentDocumentView)
                    {
                        // With three views and the current one at index 1, index 2 becomes
                        // current; at index 2, index 0 does. A document with a single view sets
                        // that same view again.
                        if (i < documentViewsForDocument.Count - 1)
                        {
                            documentViewService.CurrentView = documentViewsForDocument[i + 1];
                        }
                        else
                        {
                            documentViewService.CurrentView = documentViewsForDocument[0];
                        }
                        // If the current view is not in the list, nothing changes.
                        break;
                    }
                }
            }
        }
    }

    internal class SwitchToViewCommand : SwitchToWindowCommand
    {
        public SwitchToViewCommand()
        {
        }

        public SwitchToViewCommand(IDocumentView view) : base(view)
        {
            // This overrides the index of 1 set by the base constructor; -1 makes Text return the
            // bare page title.
            m_index = -1;
        }
    }
}
