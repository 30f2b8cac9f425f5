using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Context Menu item for managing cross-references.
    /// </summary>
    internal class CrossReferencesMenuItem : WorkspaceDynamicMenuItems
    {
        public override bool IsAllowable => true;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CrossReferencesMenuItem() 
        { 
            // OriginalItems always holds all four commands. It is built with full set to true, so
            // it does not depend on the document or selection at construction.
            OriginalItems = CreateItems(true);
        }

        /// <summary>
        /// Dynamically populate the context menu from the current document selection.
        /// </summary>
        /// <param name="previous"> The previously expanded item, if any</param>
        /// <returns> A list of expanded items</returns>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            // Rebuilt on each expansion so that the entries follow the current view and selection.
            return CreateItems(false);
        }

        /// <summary>
        /// Create a list of cross-reference-related workspace menu items that will show
        /// or hide depending on document and selection states.
        /// </summary>
        /// <param name="full">
        /// Whether to return all items regardless of document and selection state.
        /// </param>
        /// <returns>A list of menu items to populate the context menu</returns>
        private IList<WorkspaceMenuItem> CreateItems(bool full)
        {
            List<WorkspaceMenuItem> itemList = new();
            // The full list skips every state check and the service lookups below.
            if (full)
            {
                itemList.Add(new WorkspaceMenuItem(typeof(InsertCrossReferenceCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(EditCrossReferenceCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(UpdateCrossReferencesCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(UpdateAllCrossReferencesCommand)));
                return itemList;
            }
            IDocumentViewService documentViewService = Velmelia.Affinity.Application.Current.GetService<IDocumentViewService>();
            InteropService interopService = Velmelia.Affinity.Application.Current.GetService<InteropService>();
            IDocumentView docView = documentViewService.CurrentView;
            // With a view open, Insert and Edit appear only when their CanExecute allows it. The
            // two update entries are always offered.
            if (docView != null)
            {
                if (InsertCrossReferenceCommand.CanExecute())
                {
                    itemList.Add(new WorkspaceMenuItem(typeof(InsertCrossReferenceCommand)));
                }

                if (EditCrossReferenceCommand.CanExecute())
                {
                    itemList.Add(new WorkspaceMenuItem(typeof(EditCrossReferenceCommand)));
                }

                itemList.Add(new WorkspaceMenuItem(typeof(UpdateCrossReferencesCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(UpdateAllCrossReferencesCommand)));
            }
            else
            {
                // With no current view, all four entries are listed, the same as the full list.
                itemList.Add(new WorkspaceMenuItem(typeof(InsertCrossReferenceCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(EditCrossReferenceCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(UpdateCrossReferencesCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(UpdateAllCrossReferencesCommand)));
            }
            return itemList;
        }
    }
}
