/*
 * Supplies a command whose drop-down content is the AlignmentEditor control type. The command is
 * enabled only while the interop service reports that the current document can be
 * group-transformed. Its Execute does nothing, so invoking it performs no action of its own.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using System.Windows;
namespace Velmelia.Affinity.Commands
{
    public class AlignmentPopupCommand : SelectionCommand
    {
        #region InteropCommand specialization
        public override object DropDownContent
        {
            get
            {
                // Returns the editor's Type rather than an instance of it.
                return typeof(AlignmentEditor);
            }
        }
        public override bool CanExecute(object parameter)
        {
            return GetService<InteropService>().CanGroupTransform(GetCurrentDocument());
        }
        public override void Execute(object parameter)
        {
            // This method intentionally left blank
        }
        #endregion
        #region Interop.Core.IWindowContentProvider
        public override string IconName
        {
            get
            {
                return "arrange";
            }
        }
        #endregion
    }
}
