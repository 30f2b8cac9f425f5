/*
 * Empties the recent-files list in MruSettings by removing each stored path in turn, and stays
 * enabled only while that list holds at least one entry.
 */
using System.Linq;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Empties the recent files; enabled while there is one.
    /// </summary>
    public class ClearRecentDocumentsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return GetSettings<MruSettings>().Paths.Count > 0;
        }

        public override void Execute(object parameter)
        {
            MruSettings settings = GetSettings<MruSettings>();
            // ToList loops over a copy, so RemovePath never changes the collection being looped
            // over.
            foreach (IMruSettings.MruEntry entry in settings.Paths.ToList())
            {
                settings.RemovePath(entry.Path);
            }
        }
    }
}
