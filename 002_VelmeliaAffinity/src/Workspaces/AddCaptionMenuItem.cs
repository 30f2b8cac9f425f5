using System;
using System.Collections.Generic;
using System.Windows;
using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// A dynamic menu that provides the options for editing a page caption
    /// </summary>
    public class AddCaptionMenuItem : WorkspaceDynamicMenuItems
    {
        /// <summary>
        /// Create the menu
        /// </summary>
        public AddCaptionMenuItem()
        {
            CanConfigureShortcut = true;
            // Built with full set, so this list always holds both the edit and the add entries,
            // whatever the current document or caption state.
            OriginalItems = CreateItems(true);
        }

        /// <summary>
        /// Gets a value indicating whether this sub menu is mono state.
        /// This state turns this sub menu into an ordinary non sub menu button
        /// which invokes the an action when clicked.
        /// </summary>
        public override bool IsMonoDynamic
        {
            get { return true; }
        }

        public override bool IsAllowable 
        { 
            get { return true; }
        }

        /// <summary>
        /// Gets the mono item shown for this sub menu in mono state.
        /// </summary>
        public override WorkspaceMenuItem MonoItem
        {
            get { return new WorkspaceMenuItem(typeof(AddCaptionCommand)); }
        }

        /// <summary>
        /// Create the sub menu items of this sub menu
        /// </summary>
        /// <param name="full">Whether to include both edit and add, or only the applicable one.</param>
        /// <returns>A array of WorkspaceMenuItems</returns>
        private IList<WorkspaceMenuItem> CreateItems(bool full)
        {
            var items = new List<WorkspaceMenuItem>();
            var documentView = Application.Current.GetService<IDocumentViewService>();
            // Without full, an empty list is returned when no document is current, including when
            // the view service is absent.
            if ((documentView?.CurrentDocument != null) || full)
            {
                var showEditCaption = CaptionControllerDataSource.CanEditCaption();
                // Without full, exactly one entry is built: edit when a caption can be edited,
                // otherwise add.
                if (showEditCaption || full)
                {
                    var editCaptionMenu = new WorkspaceMenuItem(typeof(EditCaptionCommand));
                    // GestureText is copied at creation, so items built before SetGestureText keep
                    // the earlier text; Expand rebuilds them on every call.
                    editCaptionMenu.GestureText = GestureText;
                    items.Add(editCaptionMenu);
                }

                if (!showEditCaption || full)
                {
                    var addCaptionMenu = new WorkspaceMenuItem(typeof(AddCaptionCommand));
                    addCaptionMenu.GestureText = GestureText;
                    items.Add(addCaptionMenu);
                }
            }

            return items;
        }

        /// <summary>
        /// Expand the menu
        /// </summary>
        /// <returns>The created menu items</returns>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return CreateItems(false);
        }

        /// <summary>
        /// Sets the text to display as the gesture/shortcut for this menu
        /// </summary>
        public override void SetGestureText(Dictionary<Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
        {
            List<WorkspaceCommandShortcut> shortcuts = null;
            if (commandShortcutMap.TryGetValue(typeof(Velmelia.Interop.Persona.Commands.ConvertToTextFrameCommand), out shortcuts))
            {
                // Only the first mapped shortcut is shown.
                Shortcut shortcut = new Shortcut(shortcuts[0].Key, (short)shortcuts[0].Char, shortcuts[0].ModifierKeys);
                GestureText = ShortcutManager.GetShortcutText(shortcut);
                // When the map has no entry for that command, GestureText is left unchanged and no
                // change is raised.
                OnItemsChanged();
            }
        }
    }
}
