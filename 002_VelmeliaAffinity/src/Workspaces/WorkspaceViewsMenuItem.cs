using System.Collections.Generic;
using System.Linq;
using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// The views of the current document, one entry each, built each time the menu opens; an
    /// entry makes its view the current one.
    /// </summary>
    public class WorkspaceViewsMenuItem : WorkspaceDynamicMenuItems
    {
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            IDocumentViewService documentViewService = Application.Current.GetService<IDocumentViewService>();
            IDocumentView current = documentViewService?.CurrentView;
            if (current == null)
            {
                return null;
            }
            return documentViewService.Views
                .Where(view => view.Document == current.Document)
                .Select(view =>
                {
                    SwitchToViewCommand command = new SwitchToViewCommand(view);
                    return new WorkspaceMenuItem(command.Text, command);
                })
                .ToList();
        }
    }
}
