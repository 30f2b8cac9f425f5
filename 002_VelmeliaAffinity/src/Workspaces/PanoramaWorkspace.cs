/*
 * Defines a workspace that supplies a default menu tree, default keyboard shortcut tables and a
 * closing check for unapplied panorama work. GetDefaultMenu and GetDefaultShortcuts build new
 * objects on every call from command types, StringTable captions and helper methods such as
 * CreateEditMenu and CreateToolKeysShortcuts, then hand them to the caller. OnClosing runs the
 * base close handling first. Unless closing checks are suppressed, it asks the document view
 * service for the current view. If that view's tool holds history that has not been applied, it
 * asks the user whether to apply it or to stop the close. No state is kept between calls, and each
 * method reads what it needs from resources or application services when it runs.
 */
namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Object providing a default UI workspace for Affinity - includes default menu and shortcuts
    /// </summary>
    public class PanoramaWorkspace : Workspace
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public PanoramaWorkspace() : base()
        {
        }

        /// <summary>
        /// Default menu for Affinity
        /// 
        /// Note - For localisation purposes this is a function instead of a static property
        /// </summary>
        public override System.Collections.ObjectModel.ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // The whole menu is one nested array copied into a new List on each call, so every
            // caller gets its own item objects and reads the StringTable captions at that moment.
            // Top-level order is File, Edit, View, Window, Help. Edit, Window and Help come from
            // CreateEditMenu, CreateWindowMenu and CreateHelpMenu, and File embeds
            // CreateNewImageProcessMenu as its fourth entry. An item built from a caption and an
            // array holds child items. An item built from a Type names a command. The array order
            // is the order the entries are stored in the returned collection.
            System.Collections.Generic.List<WorkspaceMenuItem> menu = new System.Collections.Generic.List<WorkspaceMenuItem>(
                new WorkspaceMenuItem[]
                {
                    new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_File, 
                        new WorkspaceMenuItem[]
                        {
                            new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.NewDocumentCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.NewDocumentFromLastPresetCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.PasteToNewDocumentCommand)),
                            CreateNewImageProcessMenu(),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.OpenDocumentCommand)),
                            new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_OpenRecent, 
                                new WorkspaceMenuItem[]
                                {
                                    new WorkspaceRecentMenuItems(),
                                    new WorkspaceMenuDynamicSeparator(),
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.MoreRecentDocumentsCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.ClearRecentDocumentsCommand))
                                }),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.CloseViewCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.CloseAllViewsCommand)),
                            new WorkspaceMenuSeparator(),
                            new AccountMenuItemsGroup(),
                            new WorkspaceMenuDynamicSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.ExitCommand)),
                        }),
                    CreateEditMenu(),
                    new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_View, 
                        new WorkspaceMenuItem[]
                        {
                            new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_Zoom, 
                                new WorkspaceMenuItem[]
                                {
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomInCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomOutCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomToFitCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomToWidthCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomTo100Command)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomTo200Command)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomTo400Command)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomTo800Command)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomToActualSizeCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ZoomToPixelSizeCommand)),
                                }),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.RotateLeftCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.RotateRightCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ResetRotationCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.SingleViewModeCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.SplitViewModeCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.MirrorViewModeCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ToggleMarginsCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ToggleGuidesCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ToggleGridCommand)),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ToggleRulersCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ToggleLockGuidesCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.NewViewCommand)),
                            new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_Views,
                                new WorkspaceMenuItem[]
                                {
                                    new WorkspaceViewsMenuItem(),
                                }),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_View_TopToolbar,
                                new WorkspaceMenuItem[]
                                {
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.ShowToolbarCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.CustomiseToolbarCommand)),
                                }),
                            new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_View_ContextToolbar, 
                                new WorkspaceMenuItem[]
                                {
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.DockContextToolsCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.ShowContextToolsCommand)),
                                }),
                            new WorkspaceMenuItem(Velmelia.Affinity.Resources.StringTable.Workspace_MenuItem_View_Tools, 
                                new WorkspaceMenuItem[]
                                {
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.DockToolsCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.ShowToolsCommand)),
                                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.CustomiseToolsCommand)),
                                }),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.ToggleUICommand)),
                        }),
                    CreateWindowMenu(),
                    CreateHelpMenu(),
                });
            
            // AsReadOnly wraps the list without copying it. The list is referenced only inside
            // this method, so the wrapper is the only route to it, and callers cannot add, remove
            // or replace entries through it.
            return menu.AsReadOnly();
        }
            
        /// <summary>
        /// Default shortcuts for Affinity
        /// 
        /// Note - For localisation purposes this is a function instead of a static property
        /// </summary>
        public override WorkspaceShortcuts GetDefaultShortcuts()
        {
            // Four tables are filled in one object initializer. Commands and GlobalCommands hold
            // command shortcuts. ToolTypes binds single keys to tool types and passes no modifier
            // argument. ToolKeys comes from CreateToolKeysShortcuts. Most entries pass a Key with
            // ModifierKeys. ZoomIn and ZoomOut each pass two pairs: OemPlus or OemMinus, then the
            // keypad Add or Subtract key, each with Ctrl. Some entries give a character instead of
            // a Key, and the ',' and '`' entries give no modifiers at all. The zoom steps follow
            // the digit row: Ctrl+0 fits, Ctrl+1 to Ctrl+4 give 100, 200, 400 and 800 percent,
            // doubling each step, and Ctrl+8 and Ctrl+9 select actual and pixel size.
            WorkspaceShortcuts workspaceShortcuts = new WorkspaceShortcuts
            {
                Commands = new System.Collections.Generic.List<WorkspaceCommandShortcut>
                {
                    // File menu
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.NewDocumentCommand), System.Windows.Input.Key.N, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.OpenDocumentCommand), System.Windows.Input.Key.O, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.CloseViewCommand), System.Windows.Input.Key.W, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.CloseAllViewsCommand), System.Windows.Input.Key.W, System.Windows.Input.ModifierKeys.Alt | System.Windows.Input.ModifierKeys.Control),

                    // Edit menu
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.UndoCommand), System.Windows.Input.Key.Z, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.RedoCommand), System.Windows.Input.Key.Z, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.CutCommand), System.Windows.Input.Key.X, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.CopyCommand), System.Windows.Input.Key.C, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.PasteCommand), System.Windows.Input.Key.V, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.PreferencesCommand), System.Windows.Input.Key.OemComma, System.Windows.Input.ModifierKeys.Control),

                    // View menu
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomInCommand), System.Windows.Input.Key.OemPlus, System.Windows.Input.ModifierKeys.Control, System.Windows.Input.Key.Add, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomOutCommand), System.Windows.Input.Key.OemMinus, System.Windows.Input.ModifierKeys.Control, System.Windows.Input.Key.Subtract, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomToFitCommand), System.Windows.Input.Key.D0, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomToWidthCommand), System.Windows.Input.Key.D0, System.Windows.Input.ModifierKeys.Alt | System.Windows.Input.ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomTo100Command), System.Windows.Input.Key.D1, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomTo200Command), System.Windows.Input.Key.D2, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomTo400Command), System.Windows.Input.Key.D3, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomTo800Command), System.Windows.Input.Key.D4, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomToActualSizeCommand), System.Windows.Input.Key.D8, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomToPixelSizeCommand), System.Windows.Input.Key.D9, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ResetRotationCommand), System.Windows.Input.Key.R, System.Windows.Input.ModifierKeys.Alt | System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ToggleGuidesCommand), ';', System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ToggleGridCommand), '\'', System.Windows.Input.ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ToggleRulersCommand), System.Windows.Input.Key.R, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.ToggleUICommand), System.Windows.Input.Key.Tab, System.Windows.Input.ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.HideStudioCommand), System.Windows.Input.Key.H, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.ShowToolbarCommand), System.Windows.Input.Key.T, System.Windows.Input.ModifierKeys.Alt | System.Windows.Input.ModifierKeys.Control),

                    // Help menu
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.ShowHelpCommand), System.Windows.Input.Key.F1, System.Windows.Input.ModifierKeys.None),

                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.ShowSpotlightSearchCommand), System.Windows.Input.Key.F, System.Windows.Input.ModifierKeys.Alt | System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift),
                },
                GlobalCommands = new System.Collections.Generic.List<WorkspaceCommandShortcut>
                {
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.ShowSwitchDocumentDialogCommand), System.Windows.Input.Key.Tab, System.Windows.Input.ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.ReverseSwitchDocumentDialogCommand), System.Windows.Input.Key.Tab, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.CycleViewModeCommand), ','),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.SwitchToNextViewCommand), '`'),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomInTabletCommand), System.Windows.Input.Key.F15, System.Windows.Input.ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.ZoomOutTabletCommand), System.Windows.Input.Key.F16, System.Windows.Input.ModifierKeys.None),
                },
                ToolTypes = new System.Collections.Generic.List<WorkspaceToolTypeShortcut>
                {
                    new WorkspaceToolTypeShortcut(Velmelia.Interop.Persona.ToolType.Selection, System.Windows.Input.Key.A),
                    new WorkspaceToolTypeShortcut(Velmelia.Interop.Persona.ToolType.Marquee, System.Windows.Input.Key.L),
                    new WorkspaceToolTypeShortcut(Velmelia.Interop.Persona.ToolType.ObjectCorner, System.Windows.Input.Key.U),
                    new WorkspaceToolTypeShortcut(Velmelia.Interop.Persona.ToolType.Node, System.Windows.Input.Key.Z),
                    new WorkspaceToolTypeShortcut(Velmelia.Interop.Persona.ToolType.Pen, System.Windows.Input.Key.H),
                    new WorkspaceToolTypeShortcut(Velmelia.Interop.Persona.ToolType.Move, System.Windows.Input.Key.C)
                },
                ToolKeys = CreateToolKeysShortcuts(),
            };

            // A new WorkspaceShortcuts with new lists is built on each call, so a caller's edits
            // to these lists do not carry into the next call. Several entries share a key and
            // differ only by modifiers. Ctrl+W closes the view while Alt+Ctrl+W closes all views.
            // Ctrl+R toggles rulers while Alt+Ctrl+Shift+R resets rotation. Tab alone toggles the
            // UI in Commands, while Ctrl+Tab and Ctrl+Shift+Tab sit in GlobalCommands. A new entry
            // should be checked against these combinations before a key is chosen.
            return workspaceShortcuts;
        }

        /// <summary>
        /// Called when the application is closing
        /// </summary>
        public override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The base workspace handling runs before the panorama check. The code below only ever
            // sets e.Cancel to true and never clears it, so it can add a cancellation but cannot
            // undo one.
            base.OnClosing(e);

            // When SuppressClosingCheck is true, the view and tool are not inspected and no prompt
            // appears. The close then goes ahead with whatever state the base call left in e.
            if (!base.SuppressClosingCheck)
            {
                // The current view is looked up from the document view service at the moment of
                // closing, not cached. The check below tolerates a null view.
                Velmelia.Interop.Persona.IDocumentView currentView = Velmelia.Affinity.Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentView;

                // Is there a valid panorama tool that has not been applied and has at least one history state
                // If so, we prompt the user if they wish to apply their Panorama before or cancel closing
                bool validPanoramaTool = currentView?.Tool != null && currentView.Tool.IsValid && currentView.Tool.NumberOfHistoryStates > 0;
                // If currentView is null, currentView?.Tool yields null, and the && chain stops
                // before IsValid or NumberOfHistoryStates is read. For example, a valid tool with
                // NumberOfHistoryStates of 0 gives false, and closing continues with no prompt.
                // The same tool with 3 history states gives true, and the user is asked.
                if (validPanoramaTool)
                {
                    // ShowMessage returns the chosen MessageChoice directly to this method, so
                    // OnClosing cannot finish until the user answers. The OkCancel choice comes
                    // with two button captions from the StringTable, the apply caption first and
                    // the close caption second, with a warning icon and the panorama error title
                    // and exit message.
                    Velmelia.Interop.Persona.Services.MessageChoice result = Velmelia.Affinity.Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>()
                        .ShowMessage(Velmelia.Affinity.Resources.StringTable.PanoramaWorkspace_ErrorTitle,
                         Velmelia.Affinity.Resources.StringTable.PanoramaWorkspace_ExitErrorMessage,
                        Velmelia.Interop.Persona.Services.MessageChoice.OkCancel,
                        Velmelia.Interop.Persona.Services.MessageIcon.Warning,
                        new string[]
                        {
                            Velmelia.Affinity.Resources.StringTable.Dialog_ApplyButton,
                            Velmelia.Affinity.Resources.StringTable.Dialog_CloseButton
                        });

                    // If clicks Apply, do that, still allow the OnClosing to complete
                    if (result == Velmelia.Interop.Persona.Services.MessageChoice.Ok)
                    {
                        // Apply is called on PanoramaToolContextBarItems, and e.Cancel is left as
                        // it was. Unless the base call cancelled, the application therefore
                        // continues closing once Apply returns.
                        Velmelia.Interop.Persona.UserInterface.PanoramaToolContextBarItems.Apply();
                    }
                    // On Cancel, cancel the closing action
                    else
                    {
                        // Every result other than Ok reaches this branch, not only Cancel. Setting
                        // Cancel on the event args passed in by the caller stops the close.
                        e.Cancel = true;
                        // Leaves OnClosing at once with e.Cancel set. Any code added after the if
                        // blocks would not run on this path.
                        return;
                    }
                }
            }
        }
    }
}
