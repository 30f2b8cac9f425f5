using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Menu item for the anchors and hyperlinks of the selected text (the Interactive submenu).
    /// </summary>
    internal class InteractiveMenuItem : WorkspaceDynamicMenuItems
    {
        public override bool IsAllowable => true;

        public InteractiveMenuItem()
        {
            // OriginalItems holds every anchor and hyperlink command, whatever the selection, so
            // that each can be given a shortcut.
            OriginalItems = CreateItems(true);
        }

        /// <summary>
        /// Built again each time the menu opens, so that the entries follow the selection.
        /// </summary>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return CreateItems(false);
        }

        /// <summary>
        /// As in the layout workspace's text context menu: a selection that already holds an
        /// anchor gets its properties and delete entries, any other gets insert; a hyperlink gets
        /// edit, delete and go-to entries, any other selection gets set. The full list (and the
        /// list with no view open) holds them all.
        /// </summary>
        private IList<WorkspaceMenuItem> CreateItems(bool full)
        {
            List<WorkspaceMenuItem> itemList = new();
            bool hasView = !full && Velmelia.Affinity.Application.Current.GetService<IDocumentViewService>().CurrentView != null;

            if (full || !hasView || InsertAnchorCommand.SelectionHasAnchor())
            {
                itemList.Add(new WorkspaceMenuItem(typeof(AnchorPropertiesCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(DeleteAnchorCommand)));
            }
            if (full || !hasView || !InsertAnchorCommand.SelectionHasAnchor())
            {
                itemList.Add(new WorkspaceMenuItem(typeof(InsertAnchorCommand)));
            }

            itemList.Add(new WorkspaceMenuSeparator());

            if (full || !hasView || SetHyperlinkCommand.SelectionHasHyperlink())
            {
                itemList.Add(new WorkspaceMenuItem(typeof(EditHyperlinkCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(DeleteHyperlinkCommand)));
                itemList.Add(new WorkspaceMenuItem(typeof(GotoHyperlinkTargetCommand)));
            }
            if (full || !hasView || !SetHyperlinkCommand.SelectionHasHyperlink())
            {
                itemList.Add(new WorkspaceMenuItem(typeof(SetHyperlinkCommand)));
            }
            return itemList;
        }
    }
}
