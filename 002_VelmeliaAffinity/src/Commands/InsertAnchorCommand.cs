/*
 * Shows a modal anchor dialog backed by a data source for the current application, and commits
 * only if the dialog is accepted.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Affinity.UI.Dialogs;

namespace Velmelia.Affinity.Commands
{
    class InsertAnchorCommand : InsertTextCommand
    {
        public InsertAnchorCommand()
        {
            AllowOnMaster = false;
        }

        public override void Execute(object Parameter)
        {
            using (var InsertAnchorDialogDataSource = new InsertAnchorDialogDataSource(Application.Current))
            {
                // ShowDialog returns a nullable bool, so false or null skips Commit, and the using
                // block disposes the data source either way.
                if (new InsertAnchorDialog(InsertAnchorDialogDataSource).ShowDialog() == true)
                {
                    InsertAnchorDialogDataSource.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Adds nothing, so it runs the same dialog with AllowOnMaster false.
    /// </summary>
    class AnchorPropertiesCommand : InsertAnchorCommand
    {
        public AnchorPropertiesCommand()
        {
        }
    }
}
