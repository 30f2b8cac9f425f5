// Stands in for the native engine: the develop snapshots page reads the snapshot names from the
// engine's develop tool of the current view, has the tool add a snapshot, delete the selected one
// or restore the one that is chosen. The engine is not here: no view holds a develop tool, so no
// snapshot can be added, the list keeps what it holds, and deleting or choosing one reaches no
// tool.

namespace Velmelia.Interop.Persona.Data
{
    public partial class DevelopSnapshotsDataSource
    {
        private bool HasTool()
        {
            return false;
        }

        private void UpdateSnapshots()
        {
        }

        private void OnAddSnapshot(object parameter)
        {
        }

        private void OnDeleteSnapshot(object parameter)
        {
        }

        private void OnSelectedSnapshotChanged()
        {
        }
    }
}
