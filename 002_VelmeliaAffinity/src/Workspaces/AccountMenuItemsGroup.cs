using System.Collections.Generic;
using Velmelia.Affinity.Commands;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// The account's entries of the File menu: the entry that shows the user's account (or the
    /// sign-in when signed out). Its name and icon follow the session each time the menu opens.
    /// </summary>
    public class AccountMenuItemsGroup : WorkspaceDynamicMenuItems
    {
        private readonly WorkspaceMenuItem m_userStatus = new WorkspaceMenuItem(typeof(ShowUserStatusCommand));

        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return new[] { m_userStatus };
        }

        public override void SetGestureText(Dictionary<System.Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
        {
            m_userStatus.SetGestureText(commandShortcutMap);
        }
    }
}
