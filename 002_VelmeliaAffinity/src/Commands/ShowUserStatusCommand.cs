/*
 * Opens the new-document dialog with the user-status view and is always enabled. Its icon switches
 * to the active variant while cloud services report a session. Its text comes from the string
 * service.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
namespace Velmelia.Affinity.Commands
{
    public class ShowUserStatusCommand : Command
    {
        #region InteropCommand specialization
        public override bool CanExecute(object parameter)
        {
            return true;
        }
        public override void Execute(object parameter)
        {
            Application.Current.GetService<IUserInterfaceService>().ShowNewDocumentDialogWithUserStatus();
        }
        public override string IconName
        {
            get
            {
                // Evaluated on every read, so the icon follows the session state at the time it is
                // asked for.
                return Application.Current.GetService<CloudServicesService>().HasSession() ? "userstatus_active" : "userstatus";
            }
        }
        public override string Text
        {
            get
            {
                return GetService<IStringService>().GetString("ShowUserStatusCommand");
            }
        }
        #endregion
    }
}
