/*
 * Provides the "repeat last command" menu entry. The constructor registers
 * RepeatLastCommandCommand as this item's command and allows its shortcut to be configured.
 * MonoItem gives a single item labelled with the command's current text. Expand lists one item
 * named after the current view's last repeatable command, and that item carries the gesture text
 * stored by SetGestureText.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona.Services;
using System;
using System.Collections.Generic;

namespace Velmelia.Affinity.Workspaces
{
    public class WorkspaceRepeatFilterItem : WorkspaceDynamicMenuItems
    {

        public WorkspaceRepeatFilterItem() : base()
        {
            CanConfigureShortcut = true;
            Command = Application.Current.GetService<ICommandService>().RegisterCommand(typeof(Interop.Persona.Commands.RepeatLastCommandCommand));
        }

        public override bool IsMonoDynamic => true;

        public override WorkspaceMenuItem MonoItem
        {
            get
            {
                // The text is read from the command returned by RegisterCommand on every access,
                // so the item follows the command's current text.
                var rawText = Application.Current.GetService<ICommandService>().RegisterCommand(typeof(Interop.Persona.Commands.RepeatLastCommandCommand)).Text;                
                var tempItem = new WorkspaceMenuItem(rawText, typeof(Interop.Persona.Commands.RepeatLastCommandCommand));                
                return tempItem;
            }
        }

        public override void SetGestureText(Dictionary<Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
        {
            List<WorkspaceCommandShortcut> registeredGestureText = null;
            // When the map has no entry for the command type, GestureText is left unchanged. The
            // code expects at least one shortcut in the list and uses only the first one.
            if (commandShortcutMap.TryGetValue(typeof(Velmelia.Interop.Persona.Commands.RepeatLastCommandCommand), out registeredGestureText))
            {
                Shortcut s = new Shortcut(registeredGestureText[0].Key, (short)registeredGestureText[0].Char, registeredGestureText[0].ModifierKeys);
                GestureText = ShortcutManager.GetShortcutText(s);
                // Items-changed is raised after the gesture text updates, so rebuilt menus show
                // the new shortcut.
                OnItemsChanged();

            }
        }
     

        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return CreateItems();
        }

        private IEnumerable<WorkspaceMenuItem> CreateItems()
        {
            // With no current view the result is null. With a view but no repeatable command name,
            // it is an empty list.
            List<WorkspaceMenuItem> SubItems = null;
            var currentView = Velmelia.Interop.Persona.Application.GetCurrentView();
            if (currentView != null)
            {
                SubItems = new List<WorkspaceMenuItem>();
                string filterCommandName = Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>().GetLastRepeatableCommandName(currentView);
                if (!string.IsNullOrEmpty(filterCommandName))
                {
                    WorkspaceMenuItem newItem = new WorkspaceMenuItem(filterCommandName, typeof(Velmelia.Interop.Persona.Commands.RepeatLastCommandCommand));
                    // The item copies the shortcut text held by this object, so the entry shows
                    // the configured gesture.
                    newItem.GestureText = GestureText;
                    SubItems.Add(newItem);
                }
            }
            return SubItems;
        }

    }
}
