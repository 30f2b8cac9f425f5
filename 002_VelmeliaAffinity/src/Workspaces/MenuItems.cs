/*
 * Supplies workspace menu entries that appear only when the running application allows a feature.
 * Each class expands to a list holding one command item when its flag is set, and to an empty list
 * otherwise. The first two classes also report themselves as mono-dynamic under the same flag and
 * offer that single item directly. Every class turns on shortcut configuration in its constructor.
 */
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;
using Velmelia.Affinity.Commands;

namespace Velmelia.Affinity.Workspaces
{
    public class DocumentMetadataMenuItem : WorkspaceDynamicMenuItems
    {
        public DocumentMetadataMenuItem() 
        { 
            this.CanConfigureShortcut = true;
        }

        /// <summary>
        /// Builds a new list on each call; with EPUB export off the list is empty, so nothing is
        /// added to the menu.
        /// </summary>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            List<WorkspaceMenuItem> items = new List<WorkspaceMenuItem>();
            if (Application.Current.SupportsEPUBExport)
            {
                items.Add(new WorkspaceMenuItem(typeof(DocumentMetadataCommand)));
            }
            return items;
        }
        public override bool IsMonoDynamic => Application.Current.SupportsEPUBExport;
        /// <summary>
        /// A fresh item is built on each access and names the same command that Expand adds.
        /// </summary>
        public override WorkspaceMenuItem MonoItem => new WorkspaceMenuItem(typeof(DocumentMetadataCommand));

    }

    public class ToggleEPUBPageVisibilityMenuItem : WorkspaceDynamicMenuItems
    {
        public ToggleEPUBPageVisibilityMenuItem()
        {
            this.CanConfigureShortcut = true;
        }

        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            List<WorkspaceMenuItem> items = new List<WorkspaceMenuItem>();
            if (Application.Current.SupportsEPUBExport)
            {
                items.Add(new WorkspaceMenuItem(typeof(ToggleEPUBPageVisibilityCommand))
                { IsSortable = true });
            }
            return items;
        }
        
        public override bool IsMonoDynamic => Application.Current.SupportsEPUBExport;
        /// <summary>
        /// Marked sortable like the item from Expand, so both paths yield the same kind of entry.
        /// </summary>
        public override WorkspaceMenuItem MonoItem => new WorkspaceMenuItem(typeof(ToggleEPUBPageVisibilityCommand))
        { IsSortable = true };
    }

    public class ToggleStockPageVisibilityMenuItem : WorkspaceDynamicMenuItems
    {
        public ToggleStockPageVisibilityMenuItem()
        {
            this.CanConfigureShortcut = true;
        }

        /// <summary>
        /// Gated on AllowsStock rather than EPUB export; there is no mono-dynamic override here.
        /// </summary>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            List<WorkspaceMenuItem> items = new List<WorkspaceMenuItem>();
            if (Application.Current.AllowsStock)
            {
                items.Add(new WorkspaceMenuItem(typeof(ToggleStockPageVisibilityCommand)));
            }
            return items;
        }
    }
}
