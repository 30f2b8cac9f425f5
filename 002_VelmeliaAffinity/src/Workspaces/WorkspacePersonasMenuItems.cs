/*
 * Builds the menu entries that switch between the application's main workspaces, reading the list
 * from the workspace provider service on each build. The constructor fills OriginalItems once,
 * while Expand builds a fresh list on every call, so later expansions follow the current set of
 * workspaces. Workspaces that are not persistent are skipped. Positions 0 to 7 get fixed command
 * types, and later positions get a command instance that carries their index.
 */
using System;
using System.Collections.Generic;

using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Lists the persistent main personas; the first eight
    /// use the numbered switch commands
    /// </summary>
    public class WorkspacePersonasMenuItems : WorkspaceDynamicMenuItems
    {
        public WorkspacePersonasMenuItems()
        {
            // This list is taken once, at construction, and Expand never writes back to
            // OriginalItems.
            OriginalItems = CreateItems();
        }
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return CreateItems();
        }

        private IList<WorkspaceMenuItem> CreateItems()
        {
            List<WorkspaceMenuItem> SubItems = new List<WorkspaceMenuItem>();

         
            var PersonaService = Application.Current.GetService<IWorkspaceProviderService>();
            // The index i counts every entry in MainWorkspaces, including skipped ones, so the
            // command follows list position rather than menu position. For example, if the
            // workspace at index 1 is not persistent, the one at index 2 still gets
            // SwitchToWorkspaceCommand3.
            for (int i = 0; i < PersonaService.MainWorkspaces.Count; i++)
            {
                // This is a direct cast, so an entry that is not this Workspace type throws
                // InvalidCastException instead of being skipped.
                var Workspace = (Velmelia.Affinity.Workspaces.Workspace)PersonaService.MainWorkspaces[i];
                if (!Workspace.IsPersistent)
                {
                    continue;
                }

                WorkspaceMenuItem NewItem;

                Type SwitchToWorkspaceCommand = null;
                // Only indexes 0 to 7 set a command type; any other index leaves it null and falls
                // through to the indexed command below.
                switch (i)
                {
                    case 0:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand1);
                        break;
                    case 1:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand2);
                        break;
                    case 2:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand3);
                        break;
                    case 3:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand4);
                        break;
                    case 4:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand5);
                        break;
                    case 5:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand6);
                        break;
                    case 6:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand7);
                        break;
                    case 7:
                        SwitchToWorkspaceCommand = typeof(SwitchToWorkspaceCommand8);
                        break;
                }

                if (SwitchToWorkspaceCommand != null)
                {
                    NewItem = new WorkspaceMenuItem(Workspace.LocalName, SwitchToWorkspaceCommand)
                    {
                        Text = Workspace.LocalName,
                        ShortcutText = Workspace.LocalName,
                        Expanded = false
                    };
                }
                else
                {
                    // From index 8 on, each item gets its own command instance built with the
                    // workspace's list index.
                    NewItem = new WorkspaceMenuItem(Workspace.LocalName, new Velmelia.Affinity.Commands.SwitchToWorkspaceCommand(i))
                    {
                        Text = Workspace.LocalName,
                        ShortcutText = Workspace.LocalName,
                        Expanded = false
                    };
                }

                SubItems.Add(NewItem);

                // This runs once for each persistent workspace, and each time it receives the
                // whole list built so far.
                Workspace.SetGestureText(SubItems);
            }

            return SubItems;

        }
    }
}
