/*
 * Builds the liquify workspace: the check made when it closes, its menus, its global commands, its
 * shortcut tables and its default page layout. The host calls OnOpened and OnClosing around the
 * workspace's life and reads the Get methods to build menus, key bindings and pages. OnClosing
 * gets the current view's tool from the document view service. If that tool holds any history
 * states, it asks whether to apply the edits, close without them, or stay, and applying goes
 * through LiquifyToolContextBarItems. GetGlobalCommands and the GlobalCommands shortcut list name
 * the same nine command types in the same order.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.UI.Studio;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Liquify workspace exposes commands for performing pixel persona Liquify tools.
    /// </summary>
    public class LiquifyWorkspace : Workspace
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="LiquifyWorkspace"/> class.
        /// </summary>
        public LiquifyWorkspace() : base() { }

        /// <summary>
        /// This method is called when the workspace is opened.
        /// </summary>
        public override void OnOpened(CancelEventArgs e)
        {
            // The base handling runs first, and the toolbar is then reset on every open. The event
            // args go only to the base call and are not read afterward.
            base.OnOpened(e);

            // reset the toolbar
            ResetToolbar();
        }

        /// <summary>
        /// A method called whenever the user attempts to close the workspace
        /// </summary>
        public override void OnClosing(CancelEventArgs e)
        {
            // The base runs before the history check. After that, this override only ever sets
            // e.Cancel to true and never clears it, so a cancel set by the base still stands.
            base.OnClosing(e);
            // With SuppressClosingCheck set, the workspace closes with no prompt, and this method
            // neither applies nor keeps any unapplied liquify edits.
            if (SuppressClosingCheck) return;
            // CurrentView may be null, for instance when no document view is current. The next
            // line guards that case.
            var view = Velmelia.Affinity.Application.Current.GetService<IDocumentViewService>().CurrentView;
            // The && chain stops at the first false test, so Tool is read only on a non-null view,
            // and IsValid and NumberOfHistoryStates only on a non-null tool. For example, a valid
            // tool with 0 history states gives false and the close goes ahead silently, while 3
            // states gives true and the prompt appears.
            bool historyEdits = view != null && view.Tool != null && view.Tool.IsValid && view.Tool.NumberOfHistoryStates > 0;
            if (historyEdits)
            {
                // The dialog gets custom labels for apply and close. The branches below treat Yes
                // as apply and No as closing without applying the liquify edits.
                var result = Velmelia.Affinity.Application.Current.GetService<IUserInterfaceService>().ShowMessage(StringTable.LiquifyWorkspace_ErrorTitle,
                    StringTable.LiquifyWorkspace_ExitErrorMessage,
                    MessageChoice.YesNoCancel,
                    MessageIcon.Information,
                    StringTable.Dialog_ApplyButton,
                    StringTable.Dialog_CloseButton);

                // On Yes the edits are applied and e.Cancel is left untouched, so the close still
                // goes ahead afterward.
                if (result == MessageChoice.Yes) //Apply
                {
                    // Apply is called on LiquifyToolContextBarItems directly rather than on the
                    // view's tool found above. No result is checked, so the close continues
                    // whatever Apply does.
                    LiquifyToolContextBarItems.Apply();
                }
                else if (result != MessageChoice.No) //Cancel
                {
                    // Every answer other than Yes or No sets Cancel, so the workspace stays open.
                    e.Cancel = true;
                }
            }
        }

        /// <inheritdoc/>
        public override int GetShortcutsSchema()
        {
            // Returns the fixed schema number 0 on every call.
            return 0;
        }

        /// <summary>
        /// The default menu.
        /// </summary>
        public override ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // A new list is built on every call, so each caller gets its own menu tree. The
            // top-level order is File, Edit, View, Window, Help. Only File and View are written
            // out here; Edit, Window and Help come from CreateEditMenu, CreateWindowMenu and
            // CreateHelpMenu. Inside File, the Open Recent submenu combines
            // WorkspaceRecentMenuItems with a dynamic separator ahead of the fixed commands.
            var menu = new List<WorkspaceMenuItem>();

            // File
            menu.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_File, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(NewDocumentCommand)),
                new WorkspaceMenuItem(typeof(PasteToNewDocumentCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(NewPanoramaDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewStackDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewHDRMergeDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewFocusMergeDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewAstrophotographyStackDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewBatchJobCommand)),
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
            }));

            // Edit
            menu.Add(CreateEditMenu());

            // View 
            menu.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View, new List<WorkspaceMenuItem>
            {
                // Zoom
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
                new WorkspaceMenuItem(typeof(TogglePixelSelectionCommand)),
                new WorkspaceMenuItem(typeof(ToggleRulersCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ToggleLockGuidesCommand)),
                new WorkspaceMenuSeparator(),

                // Views
                new WorkspaceMenuItem(typeof(NewViewCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views, new List<WorkspaceMenuItem>
                {
                    new WorkspaceViewsMenuItem()
                }),
                new WorkspaceMenuSeparator(),

                // UI Options
                new WorkspaceMenuItem(typeof(ShowContextToolsCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_TopToolbar, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ShowToolbarCommand)),
                    new WorkspaceMenuItem(typeof(CustomiseToolbarCommand))
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_ContextToolbar, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(DockContextToolsCommand)),
                    new WorkspaceMenuItem(typeof(ShowContextToolsCommand))
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Tools, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(DockToolsCommand)),
                    new WorkspaceMenuItem(typeof(ShowToolsCommand)),
                    new WorkspaceMenuItem(typeof(CustomiseToolsCommand))
                }),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ToggleUICommand))
            }));

            // Window
            menu.Add(CreateWindowMenu());

            // Help
            menu.Add(CreateHelpMenu());

            // AsReadOnly wraps the list without copying it. The list is not stored anywhere else,
            // so the menu handed back cannot be changed afterward.
            return menu.AsReadOnly();
        }

        /// <summary>
        /// The default global commands
        /// </summary>
        public override ReadOnlyCollection<System.Type> GetGlobalCommands()
        {
            // The global command types are grouped as UI, masking, view and tablet. Each one has a
            // matching entry in the GlobalCommands shortcut list in GetDefaultShortcuts.
            var globalCommands = new List<System.Type>();

            // UI
            globalCommands.Add(typeof(ShowSwitchDocumentDialogCommand));
            // Pairs with ShowSwitchDocumentDialogCommand. Below they are bound to Ctrl+Tab and
            // Ctrl+Shift+Tab, which differ only by Shift.
            globalCommands.Add(typeof(ReverseSwitchDocumentDialogCommand));

            // Masking
            globalCommands.Add(typeof(LiquifyClearMaskCommand));
            // CycleViewModeCommand sits among the mask commands both here and in the global
            // shortcut list, where it is bound to ',' with no modifier.
            globalCommands.Add(typeof(CycleViewModeCommand));
            globalCommands.Add(typeof(LiquifyInvertMaskCommand));
            // Fill mask is bound to Ctrl+A, and no select-all command appears in this workspace's
            // Commands table to share that key.
            globalCommands.Add(typeof(LiquifyFillMaskCommand));

            // View
            globalCommands.Add(typeof(SwitchToNextViewCommand));

            // Tablet support
            globalCommands.Add(typeof(ZoomInTabletCommand));
            // The tablet zoom commands are bound to F15 and F16 with no modifier, apart from
            // ZoomIn and ZoomOut, which use Ctrl with plus and minus.
            globalCommands.Add(typeof(ZoomOutTabletCommand));

            // Wrapped read-only over a new list, the same as the menu.
            return globalCommands.AsReadOnly();
        }

        /// <summary>
        /// Create the default shortcut key mapping objects
        /// </summary>
        public override WorkspaceShortcuts GetDefaultShortcuts()
        {
            // Four tables are filled below: Commands, GlobalCommands, ToolTypes and ToolKeys.
            // ToolKeys is the only one not written out in this method.
            var shortcuts = new WorkspaceShortcuts();

            // ZoomIn and ZoomOut each pass a second key and modifier pair, Ctrl with numpad Add or
            // Subtract alongside Ctrl with OemPlus or OemMinus. The digit keys are shared between
            // two meanings by their modifier: Ctrl+1 to Ctrl+4 zoom to 100 to 800 percent, while
            // Ctrl+Shift+1 to Ctrl+Shift+9 apply studio presets. Likewise Ctrl+W closes one view
            // and Alt+Ctrl+W closes all. ToggleGuides and ToggleGrid use the character
            // constructor, giving ';' and the apostrophe instead of a Key value. ZoomToWidth is on
            // Shift+Alt+0, not Ctrl+0, which ZoomToFit takes.
            shortcuts.Commands = new List<WorkspaceCommandShortcut>
            {
                // File
                new WorkspaceCommandShortcut(typeof(NewDocumentCommand), Key.N, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(PasteToNewDocumentCommand), Key.N, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(NewPanoramaDocumentCommand), Key.P, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(NewStackDocumentCommand), Key.O, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(OpenDocumentCommand), Key.O, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CloseViewCommand), Key.W, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CloseAllViewsCommand), Key.W, ModifierKeys.Alt | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SaveDocumentCommand), Key.S, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SaveDocumentAsCommand), Key.S, ModifierKeys.Control | ModifierKeys.Shift),

                // Edit
                new WorkspaceCommandShortcut(typeof(UndoCommand), Key.Z, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Z, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(CutCommand), Key.X, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CopyCommand), Key.C, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(PasteCommand), Key.V, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(PreferencesCommand), Key.OemComma, ModifierKeys.Control),

                // View
                new WorkspaceCommandShortcut(typeof(ZoomInCommand), Key.OemPlus, ModifierKeys.Control, Key.Add, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomOutCommand), Key.OemMinus, ModifierKeys.Control, Key.Subtract, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomToFitCommand), Key.D0, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomToWidthCommand), Key.D0, ModifierKeys.Shift | ModifierKeys.Alt),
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

                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand1), Key.D1, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand2), Key.D2, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand3), Key.D3, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand4), Key.D4, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand5), Key.D5, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand6), Key.D6, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand7), Key.D7, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand8), Key.D8, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand9), Key.D9, ModifierKeys.Control | ModifierKeys.Shift),

                // Help
                new WorkspaceCommandShortcut(typeof(ShowHelpCommand), Key.F1, ModifierKeys.None),
                new WorkspaceCommandShortcut(typeof(ShowSpotlightSearchCommand), Key.F, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
            };

            // The global shortcuts reuse Tab with Ctrl and Ctrl+Shift, while plain Tab with no
            // modifier is ToggleUICommand in the Commands list above. CycleViewModeCommand and
            // SwitchToNextViewCommand use the character constructor with no modifier argument, so
            // ',' and '`' act alone.
            shortcuts.GlobalCommands = new List<WorkspaceCommandShortcut>
            {
                new WorkspaceCommandShortcut(typeof(ShowSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ReverseSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(LiquifyClearMaskCommand), Key.D, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CycleViewModeCommand), ','),
                new WorkspaceCommandShortcut(typeof(LiquifyInvertMaskCommand), Key.I, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(LiquifyFillMaskCommand), Key.A, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SwitchToNextViewCommand), '`'),

                // Tablet support
                new WorkspaceCommandShortcut(typeof(ZoomInTabletCommand), Key.F15, ModifierKeys.None),
                new WorkspaceCommandShortcut(typeof(ZoomOutTabletCommand), Key.F16, ModifierKeys.None),
            };

            // Tool shortcuts are single letters with no modifier. They only avoid clashes with
            // Ctrl+Z, Ctrl+Shift+H and Alt+Ctrl+T because those command shortcuts require
            // modifiers. Eraser and RasterEraseBrush are separate tool types on F and W.
            shortcuts.ToolTypes = new List<WorkspaceToolTypeShortcut>
            {
                new WorkspaceToolTypeShortcut(ToolType.LiquifyHand, Key.H),
                new WorkspaceToolTypeShortcut(ToolType.LiquifyZoom, Key.Z),
                new WorkspaceToolTypeShortcut(ToolType.Pen, Key.P),
                new WorkspaceToolTypeShortcut(ToolType.AreaSelect, Key.L),
                new WorkspaceToolTypeShortcut(ToolType.Text, Key.T),
                new WorkspaceToolTypeShortcut(ToolType.Place, Key.U),
                new WorkspaceToolTypeShortcut(ToolType.Fill, Key.N),
                new WorkspaceToolTypeShortcut(ToolType.Vector, Key.B),
                new WorkspaceToolTypeShortcut(ToolType.Shapes, Key.C),
                new WorkspaceToolTypeShortcut(ToolType.RetouchTool, Key.R),
                new WorkspaceToolTypeShortcut(ToolType.Eraser, Key.F),
                new WorkspaceToolTypeShortcut(ToolType.RasterEraseBrush, Key.W),
            };

            // The tool-key entries come from CreateToolKeysShortcuts, not from a list in this
            // method.
            shortcuts.ToolKeys = CreateToolKeysShortcuts();

            // All four tables are set on a new object each call, so callers can edit the result
            // without affecting later calls.
            return shortcuts;
        }

        /// <summary>
        /// The liquify pages at the right of the documents, each in a book of its own, as high
        /// as it needs.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            // Mesh, brush and mask each get a StudioBook of their own, three in all, each holding
            // a single page.
            StudioBook mesh = new StudioBook();
            // The mesh page comes from PageFactory, like the other two pages.
            mesh.Add(PageFactory.CreateLiquifyMeshPage());
            StudioBook brush = new StudioBook();
            // The brush page is the second book in the profile.
            brush.Add(PageFactory.CreateLiquifyBrushPage());
            StudioBook mask = new StudioBook();
            // The mask page is the last of the three.
            mask.Add(PageFactory.CreateLiquifyMaskPage());

            // An empty array is passed as the first set of books, so only the three liquify books
            // are placed. Their order in the second array is mesh, brush, mask.
            return CreateWindowProfile(new StudioBook[0], new[] { mesh, brush, mask });
        }
    }
}
