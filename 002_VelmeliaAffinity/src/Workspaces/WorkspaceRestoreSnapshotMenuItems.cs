/*
 * Lists the current document's snapshots as restore entries and rebuilds them on each expansion.
 * Each snapshot name is used both as the label and as the RestoreSnapshotCommand parameter. When
 * there is no current view, or the view has no snapshots, a single placeholder bound to
 * DummyCommand is shown instead.
 */
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Commands;
using System.Collections.Generic;
using Velmelia.Affinity.Commands;

namespace Velmelia.Affinity.Workspaces
{
    public class WorkspaceRestoreSnapshotMenuItems : WorkspaceDynamicMenuItems
    {
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return CreateItems();
        }

        private IEnumerable<WorkspaceMenuItem> CreateItems()
        {
            List<WorkspaceMenuItem> SubItems = new List<WorkspaceMenuItem>();
            var documentViewService = Application.Current.GetService<IDocumentViewService>();
            var interopService = Application.Current.GetService<InteropService>();

            IDocumentView currentView = documentViewService.CurrentView;
            if (currentView!=null)
            {
                // Snapshots appear in the order GetSnapshots returns them.
                var snapshotsListContents = currentView.Document.GetSnapshots();
                for (int index = 0; index < snapshotsListContents.Count; ++index)
                {
                    string snapshot = snapshotsListContents[index];

                    // Because the name is both label and parameter, two snapshots with the same
                    // name produce identical items.
                    WorkspaceMenuItem newMenuItem = new WorkspaceMenuItem(snapshot, typeof(Velmelia.Interop.Persona.Commands.RestoreSnapshotCommand), snapshot);
                    SubItems.Add(newMenuItem);
                }
            }

            // Always show at least one disabled item if there are no snapshots saved.
            if (SubItems.Count == 0)
            {
                // This placeholder also covers the case where there is no current view at all.
                var noneFound = new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Snapshot_None, typeof(DummyCommand));
                SubItems.Add(noneFound);

            }

            return SubItems;
        }
    }
}
