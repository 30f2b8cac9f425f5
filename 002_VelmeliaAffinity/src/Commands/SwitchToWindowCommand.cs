/*
 * A menu command that makes one stored document view current and shows as checked while that view
 * is current. It labels itself with the view's studio page title, optionally prefixed by a number
 * derived from its index.
 */
using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    internal class SwitchToWindowCommand : CheckedViewCommand
    {
        public SwitchToWindowCommand()
        {
        }

        /// <summary>
        /// The index defaults to 1, so the title gets the prefix _2.
        /// </summary>
        public SwitchToWindowCommand(IDocumentView view)
        {
            m_view = view;
            m_index = 1;
            // A null view throws ArgumentNullException, so only the parameterless constructor
            // leaves m_view null.
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }
        }
        public SwitchToWindowCommand(IDocumentView view, int index)
        {
            m_view = view;
            m_index = index;
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }
        }

        public override string Text
        {
            get
            {
                InteropService interopService = Application.Current.GetService<InteropService>();

                if (m_view != null)
                {
                    string title = interopService.GetStudioPageTitle(m_view);
                    // Index -1 means no prefix. Index 0 gives "_1 title", 8 gives "_9 title", and
                    // any index of 9 or more gives "1_0 title".
                    if (m_index != -1)
                    {
                        title = m_index < 9
                                ? $"_{m_index + 1} {title}"
                                : "1_0 " + title;
                    }

                    return title;
                }
                else
                {
                    // Without a view, which happens only with the parameterless constructor, the
                    // base text is used.
                    return base.Text;
                }
            }
        }

        public override bool IsCheckable
        {
            get
            {
                return true;
            }
        }

        public override bool CanExecute(object parameter)
        {
            return m_view != null;
        }

        public override void Execute(object parameter)
        {
            IDocumentViewService documentService = GetService<IDocumentViewService>();

            documentService.CurrentView = m_view;
        }

        /// <summary>
        /// Checked exactly when the service's current view is this command's view; a command
        /// without a view is never checked.
        /// </summary>
        protected override bool? ValidateIsChecked()
        {
            if (m_view == null)
            {
                return false;
            }

            IDocumentViewService documentService = GetService<IDocumentViewService>();

            return documentService.CurrentView == m_view;
        }

        IDocumentView m_view;
        protected int m_index;
    }
}
