using JetBrains.Annotations;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Inserts the toc, and shows the appropriate panel in the UI
    /// </summary>
    [UsedImplicitly]
    class InsertTocAndShowPanelCommand : InsertTableOfContentsCommand
    {
        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // The table of contents is inserted first, so the panel opens showing the new entry.
            base.Execute(parameter);

            // Get a reference to the toc page, and show it
            StudioPage page = GetService<PageService>().FindStudioPage<TocPage>();
            // If the panel is not registered, the insertion still stands and only the panel step
            // is skipped.
            if (page == null)
            {
                return;
            }

            TocPage tocPage = page.Content as TocPage;
            if (tocPage == null)
            {
                return;
            }

            // An already active panel is left alone, so focus is not pulled again.
            if (!page.IsActive)
            {
                page.ShowInFront();
            }
        }
    }
}
