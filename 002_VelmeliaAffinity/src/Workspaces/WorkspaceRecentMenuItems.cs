/*
 * Builds the recent-documents menu from the MRU settings on each expansion. It shows at most the
 * first ten stored paths. Each item runs OpenRecentDocumentCommand, with the whole MRU entry as
 * its parameter and the file name as its label.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.Settings;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Affinity.Workspaces
{
    public class WorkspaceRecentMenuItems : WorkspaceDynamicMenuItems
    {
        public WorkspaceRecentMenuItems() : base()
        {
        }
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return CreateItems();
        }

        private IEnumerable<WorkspaceMenuItem> CreateItems()
        {
            List<WorkspaceMenuItem> SubItems = new List<WorkspaceMenuItem>();
            
            var settingsSvc = Application.Current.GetService<Velmelia.Interop.Persona.Services.ISettingsService>();
            MruSettings mruSettings = settingsSvc.GetSettings<MruSettings>();
          

            //Don't show more than 10 recents
            int count = Math.Min(10, mruSettings.Paths.Count);
            // Entries are taken in their stored order, so the first ten in the list are the ones
            // shown.
            for (int i = 0; i < count; ++i)
            {
                IMruSettings.MruEntry entry = mruSettings.Paths[i];

                //Add Mru
                string filename = System.IO.Path.GetFileName(entry.Path);
                // For example, "my_photo.afphoto" becomes "my__photo.afphoto" and is displayed as
                // "my_photo.afphoto". The full entry, not only its path, is passed to the command.
                SubItems.Add(new WorkspaceMenuItem(typeof(OpenRecentDocumentCommand))
                {
                    CommandParameter = entry,
                    Text = filename.Replace("_", "__"),  //this is to stop underscores becoming mnemonics on the pulldown/graphic buttons.
                    Expanded = true
                });
            }

            // With no recent paths, the result is an empty list rather than null.
            return SubItems;
        }
    }
}
