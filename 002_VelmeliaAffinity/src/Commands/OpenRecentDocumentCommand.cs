using System.IO;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the recent document that its menu item passes as the parameter (an entry of the recent
    /// files); enabled while that file still exists.
    /// </summary>
    public class OpenRecentDocumentCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            IMruSettings.MruEntry entry = parameter as IMruSettings.MruEntry;
            return entry != null && File.Exists(entry.Path);
        }

        public override void Execute(object parameter)
        {
            IMruSettings.MruEntry entry = parameter as IMruSettings.MruEntry;
            if (entry != null && File.Exists(entry.Path))
            {
                GetService<IDocumentViewService>().LoadDocument(entry.Path, true, false, false);
            }
        }
    }
}
