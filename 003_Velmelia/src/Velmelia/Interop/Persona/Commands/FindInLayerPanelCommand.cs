/*
 * Layer-panel commands whose enabled state depends on the current document. Finding needs exactly
 * one selected node, while collapsing needs only an open document. The && checks stop early, so a
 * null document or selection disables the command without calling IsSingleNodeSelected.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class FindInLayerPanelCommand : Command
    {
        #region Constructors
        #endregion

        public override bool CanExecute(object parameter)
        {
            Document doc = GetCurrentDocument();
            return (doc != null && doc.Selection != null && doc.Selection.IsSingleNodeSelected());
        }
    }

    public class CollapseAllInLayerPanelCommand : Command
    {
        #region Constructors
        #endregion

        public override bool CanExecute(object parameter)
        {
            return (GetCurrentDocument() != null);
        }
    }
}
