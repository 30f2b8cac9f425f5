/*
 * Supplies the host with what the astro stacking mode needs: menus, keyboard shortcuts, a list of
 * global commands, a check run before the workspace closes, and a page layout. Each Get method
 * builds a new list or object on every call, so callers never share or change one another's copy.
 * Collections are handed back read-only. OnClosing reads the current document view's tool and the
 * inherited SuppressClosingCheck flag, and may ask the user before letting the workspace close.
 */
using System;
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Key = System.Windows.Input.Key;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// A Workspace that implements an AstroPhoto stacker.
    /// </summary>
    public class AstroStackWorkspace : Workspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AstroStackWorkspace"/> class.
        /// </summary>
        public AstroStackWorkspace()
            : base()
        {
        }

        /// <summary>
        /// Gets the version of the workspace shortcuts schema.
        /// </summary>
        /// <returns>
        /// The version of the shortcuts schema
        /// </returns>
        public override int GetShortcutsSchema()
        {
            // Returns a constant, so every call reports the same schema version whatever
            // GetDefaultShortcuts currently holds.
            return 0;
        }

        /// <summary>
        /// Gets the default menu items specific to a workspace.
        /// </summary>
        /// <returns>
        /// List of WorkspaceMenuItems.
        /// </returns>
        public override ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // The menu bar has five top-level entries in this order: File, the shared Edit menu,
            // View, Window and Help. Plain items are named by command type. Submenus are a
            // string-table title plus a child list. WorkspaceMenuSeparator and
            // WorkspaceMenuDynamicSeparator are placed between groups. In Open Recent,
            // WorkspaceRecentMenuItems comes first and a dynamic separator sits between it and the
            // More and Clear commands. In File, AccountMenuItemsGroup is also followed by a
            // dynamic separator before Exit. Items are listed in the order they appear on screen,
            // so moving an entry in these lists moves it in the menu.
            List<WorkspaceMenuItem> items = new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_File, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(NewDocumentCommand)),
                    new WorkspaceMenuItem(typeof(NewDocumentFromLastPresetCommand)),
                    new WorkspaceMenuItem(typeof(PasteToNewDocumentCommand)),
                    CreateNewImageProcessMenu(),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(OpenDocumentCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_OpenRecent, new List<WorkspaceMenuItem>
                    {
                            new WorkspaceRecentMenuItems(),
                            new WorkspaceMenuDynamicSeparator(),
                            new WorkspaceMenuItem(typeof(MoreRecentDocumentsCommand)),
                            new WorkspaceMenuItem(typeof(ClearRecentDocumentsCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CloseViewCommand)),
                    new WorkspaceMenuItem(typeof(CloseAllViewsCommand)),

                    new WorkspaceMenuSeparator(),
                    new AccountMenuItemsGroup(),
                    new WorkspaceMenuDynamicSeparator(),
                    new WorkspaceMenuItem(typeof(ExitCommand)),
                }),
                CreateEditMenu(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Zoom, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ZoomInCommand)),
                        new WorkspaceMenuItem(typeof(ZoomOutCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToFitCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToWidthCommand)),
                        new WorkspaceMenuItem(typeof(ZoomTo100Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo200Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo400Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo800Command)),
                        new WorkspaceMenuItem(typeof(ZoomToActualSizeCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToPixelSizeCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(RotateLeftCommand)),
                    new WorkspaceMenuItem(typeof(RotateRightCommand)),
                    new WorkspaceMenuItem(typeof(ResetRotationCommand)),
                    new WorkspaceMenuSeparator(),

                    new WorkspaceMenuItem(typeof(SingleViewModeCommand)),
                    new WorkspaceMenuItem(typeof(SplitViewModeCommand)),
                    new WorkspaceMenuItem(typeof(MirrorViewModeCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleMarginsCommand)),
                    new WorkspaceMenuItem(typeof(ToggleGuidesCommand)),
                    new WorkspaceMenuItem(typeof(ToggleGridCommand)),
                    new WorkspaceMenuItem(typeof(ToggleRulersCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleLockGuidesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewViewCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceViewsMenuItem()
                    }),

                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_TopToolbar, new List<WorkspaceMenuItem>
                    {
                    new WorkspaceMenuItem(typeof(ShowToolbarCommand)),
                    new WorkspaceMenuItem(typeof(CustomiseToolbarCommand)),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_ContextToolbar, new List<WorkspaceMenuItem>
                    {
                    new WorkspaceMenuItem(typeof(DockContextToolsCommand)),
                    new WorkspaceMenuItem(typeof(ShowContextToolsCommand)),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Tools, new List<WorkspaceMenuItem>
                    {
                    new WorkspaceMenuItem(typeof(DockToolsCommand)),
                    new WorkspaceMenuItem(typeof(ShowToolsCommand)),
                    new WorkspaceMenuItem(typeof(CustomiseToolsCommand)),
                    }),

                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleUICommand))

                }),
                CreateWindowMenu(),
                CreateHelpMenu()
            };

            // AsReadOnly wraps the list built above rather than copying it. Because the list is
            // new on each call, no caller can add to or reorder another's menu.
            return items.AsReadOnly();
        }

        /// <summary>
        /// Gets the default shortcuts for commands, tools and global actions.
        /// </summary>
        /// <returns>
        /// Shortcut data for all workspace actions.
        /// </returns>
        public override WorkspaceShortcuts GetDefaultShortcuts()
        {
            // Fills four parts: view and document commands, application-wide commands, tool-type
            // keys, and tool keys from the shared helper. Several entries share a key and differ
            // only by modifiers. For example, Z with Control is Undo, Z with Control and Shift is
            // Redo, and a bare Z selects the AstroStackZoom tool. Likewise Tab alone toggles the
            // UI, Control+Tab opens the switch-document dialog and Control+Shift+Tab reverses it.
            // ZoomIn and ZoomOut each take two bindings, the main-keyboard plus or minus and the
            // numeric keypad Add or Subtract, both with Control. Some bindings pass a character
            // instead of a Key: semicolon and apostrophe for guides and grid, and comma and
            // backtick with no modifier for the view commands. When adding an entry, check it
            // against the others so a key and modifier pair is not bound twice.
            WorkspaceShortcuts shortcuts = new WorkspaceShortcuts
            {
                // Default shortcuts for stacker commands

                Commands = new List<WorkspaceCommandShortcut>
                {
                    new WorkspaceCommandShortcut(typeof(NewDocumentCommand), Key.N, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(OpenDocumentCommand), Key.O, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CloseViewCommand), Key.W, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CloseAllViewsCommand), Key.W, ModifierKeys.Control | ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(UndoCommand), Key.Z, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Z, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(CutCommand), Key.X, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CopyCommand), Key.C, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteCommand), Key.V, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PreferencesCommand), Key.OemComma, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomInCommand), Key.OemPlus, ModifierKeys.Control, Key.Add, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomOutCommand), Key.OemMinus, ModifierKeys.Control, Key.Subtract, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToFitCommand), Key.D0, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToWidthCommand), Key.D0, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ZoomTo100Command), Key.D1, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo200Command), Key.D2, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo400Command), Key.D3, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo800Command), Key.D4, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToActualSizeCommand), Key.D8, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToPixelSizeCommand), Key.D9, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ResetRotationCommand), Key.R, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ToggleGuidesCommand), ';', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleGridCommand), '\'', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleRulersCommand), Key.R, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleUICommand), Key.Tab, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(HideStudioCommand), Key.H, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ShowToolbarCommand), Key.T, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ShowHelpCommand), Key.F1, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(ShowSpotlightSearchCommand), Key.F, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift)
                },

                // Default shortcuts for application commands

                GlobalCommands = new List<WorkspaceCommandShortcut>
                {
                    new WorkspaceCommandShortcut(typeof(ShowSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ReverseSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(CycleViewModeCommand), ','),
                    new WorkspaceCommandShortcut(typeof(SwitchToNextViewCommand), '`'),
                    new WorkspaceCommandShortcut(typeof(ZoomInTabletCommand), Key.F15, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(ZoomOutTabletCommand), Key.F16, ModifierKeys.None)
                },

                // Default tools shortcuts

                ToolTypes = new List<WorkspaceToolTypeShortcut>
                {
                    new WorkspaceToolTypeShortcut(Interop.Persona.ToolType.AstroStackHand, Key.H),
                    new WorkspaceToolTypeShortcut(Interop.Persona.ToolType.AstroStackZoom, Key.Z),
                    new WorkspaceToolTypeShortcut(Interop.Persona.ToolType.AstroStackCrop, Key.C),
                    new WorkspaceToolTypeShortcut(Interop.Persona.ToolType.Brush, Key.B)
                },
                ToolKeys = CreateToolKeysShortcuts()
            };

            // A new WorkspaceShortcuts instance is returned on each call, so changes a caller
            // makes to its lists do not carry over to later calls.
            return shortcuts;
        }

        /// <summary>
        /// Gets the global commands.
        /// </summary>
        public override ReadOnlyCollection<Type> GetGlobalCommands()
        {
            // The same six command names appear under GlobalCommands in GetDefaultShortcuts. A
            // command added to one list and not the other would be global without a default key,
            // or have a default global key without being listed here. SwitchToNextViewCommand is
            // qualified with Commands here but not in the shortcut list.
            List<Type> items = new List<Type>
            {
                typeof(ShowSwitchDocumentDialogCommand),
                typeof(ReverseSwitchDocumentDialogCommand),
                typeof(CycleViewModeCommand),
                typeof(Commands.SwitchToNextViewCommand),
                typeof(ZoomInTabletCommand),
                typeof(ZoomOutTabletCommand),
            };

            // The read-only wrapper stops callers from changing the list. A new list is built for
            // each call.
            return items.AsReadOnly();
        }

        /// <summary>
        /// This method is called when closing a workspace.
        /// </summary>
        /// <param name="e">Set Cancel to keep the workspace open.</param>
        public override void OnClosing(CancelEventArgs e)
        {
            // The base handler runs before the stacking check. This method only ever sets Cancel
            // to true and never back to false, so a cancel set by the base stays in place whatever
            // the user answers.
            base.OnClosing(e);

            // When SuppressClosingCheck is true, the prompt is skipped entirely and the close goes
            // ahead as far as this method is concerned.
            if (SuppressClosingCheck == false)
            {
                // The property pattern matches only when all of these hold: CurrentView is not
                // null, its Tool is not null, the tool's IsValid is true, and its
                // NumberOfHistoryStates is above zero. For example, a valid tool with 0 history
                // states, a null view or a null tool all close without a prompt.
                if (Application.Current.GetService<IDocumentViewService>().CurrentView is { Tool: { IsValid: true, NumberOfHistoryStates: > 0 } })
                {
                    // Prompt the user the discard, apply or continue working on process
                    MessageChoice action = Application.Current.GetService<IUserInterfaceService>().ShowMessage(
                        AstroStack.Workspace_ErrorTitle,
                        AstroStack.Workspace_ExitErrorMessage,
                        MessageChoice.ChoiceThree,
                        MessageIcon.Warning,
                        MessageChoice.None,
                        new[] { StringTable.Dialog_ApplyButton, StringTable.Dialog_CloseButton });

                    // The button array lists Apply first and Close second. In the Apply branch,
                    // AstroStackToolContextBarItems.Apply runs and Cancel is left untouched, so
                    // the workspace then closes with the results applied. The SecondChoice answer
                    // falls through both branches and closes without applying.
                    if (action == MessageChoice.ChoiceOne)
                    {
                        // Apply the current process results then close the workspace
                        Interop.Persona.UserInterface.AstroStackToolContextBarItems.Apply();
                    }
                    else if (action != MessageChoice.SecondChoice)
                    {
                        // Any answer other than Close, also None when the prompt is closed without
                        // a button, keeps the workspace open with the stacking work left as it is.
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The stacking pages: the files to stack and the results at the left of the documents,
        /// the preview and the options at their right.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            // Four StudioBook containers are built. Files and results go at the left of the
            // documents, and preview and options go at their right.
            StudioBook files = new StudioBook();
            files.Add(PageFactory.CreateAstroStackFilesPage(true));
            StudioBook results = new StudioBook();
            results.Add(PageFactory.CreateAstroStackResultsPage(true));

            StudioBook preview = new StudioBook();
            preview.Add(PageFactory.CreateAstroStackPreviewPage(true));
            StudioBook options = new StudioBook();
            options.Add(PageFactory.CreateAstroStackOptionsPage(true));
            // The options book holds two pages, the general stacking options followed by the RAW
            // options, in that order.
            options.Add(PageFactory.CreateAstroStackRAWOptionsPage(true));

            // The first array is the left-hand group and the second the right-hand group. Within
            // each array the books keep the order given, so files comes before results and preview
            // comes before options.
            return CreateWindowProfile(new[] { files, results }, new[] { preview, options });
        }
    }
}
