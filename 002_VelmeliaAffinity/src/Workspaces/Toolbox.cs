/*
 * Configures the ToneMap workspace and supplies menu items whose content depends on the current
 * document. ToneMapWorkspace answers the host's requests for its menu tree, keyboard shortcuts,
 * global commands and page layout, building new objects on each call, and it cancels any close
 * unless SuppressClosingCheck is set. The WorkspaceDynamicMenuItems subclasses are asked to Expand
 * when their menu is shown. Each one looks up IDocumentViewService through Application.Current and
 * builds items from the current view or document. The art text and text frame items test the same
 * two selection predicates with opposite conditions, and each keeps its command's shortcut text
 * from SetGestureText and copies it onto the items it creates.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Describes the Affinity ToneMap workspace 
    /// </summary>
    public class ToneMapWorkspace : Workspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToneMapWorkspace"/> class.
        /// </summary>
        public ToneMapWorkspace()
        {
        }

        /// <summary>
        /// Callback executing when workspace closes this application
        /// </summary>
        public override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first, so whatever it decided about e.Cancel is overridden
            // below whenever the check is not suppressed.
            base.OnClosing(e);
            // When SuppressClosingCheck is true, e.Cancel is left exactly as the base handler set
            // it, so setting the flag is what lets a close go ahead.
            if (!SuppressClosingCheck)
            {
                // we don't allow ToneMap to be closed unless the SupppressClosingCheck flag has been set.
                // This avoids fairly convoluted logic elsewhere which would be required to prevent users
                // escaping ToneMap via Quit, Task Bar etc.
                e.Cancel = true;
            }
        }

        /// <inheritdoc/>
        public override int GetShortcutsSchema()
        {
            // Returns the constant 0 whatever the workspace state; the value is not derived from
            // any of the shortcut lists built below.
            return 0;
        }

        /// <inheritdoc/>
        public override ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // The top-level order is File, Edit, View, Window, Help. Edit, Window and Help come
            // from CreateEditMenu, CreateWindowMenu and CreateHelpMenu, while File and View are
            // spelled out here. Each WorkspaceMenuItem names a command type rather than an
            // instance, and WorkspaceMenuSeparator entries divide the groups. The Open Recent
            // submenu holds a WorkspaceRecentMenuItems entry, then a dynamic separator, then two
            // fixed commands. The account items before Exit are supplied by their own group type.
            var result = new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(
                    StringTable.Workspace_MenuItem_File,
                    new List<WorkspaceMenuItem>()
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
                        new WorkspaceMenuItem(
                            StringTable.Workspace_MenuItem_OpenRecent,
                            new List<WorkspaceMenuItem>()
                            {
                                new WorkspaceRecentMenuItems(),
                                new WorkspaceMenuDynamicSeparator(),
                                new WorkspaceMenuItem(typeof(MoreRecentDocumentsCommand)),
                                new WorkspaceMenuItem(typeof(ClearRecentDocumentsCommand)),
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(CloseViewCommand)),
                        new WorkspaceMenuItem(typeof(CloseAllViewsCommand)),
                        new WorkspaceMenuSeparator(),
                        new AccountMenuItemsGroup(),
                        new WorkspaceMenuDynamicSeparator(),
                        new WorkspaceMenuItem(typeof(ExitCommand)),
                    }),

                // The code for the Edit menu can be shared between ToneMap and Studio
                CreateEditMenu(),

                new WorkspaceMenuItem(
                    StringTable.Workspace_MenuItem_View,
                    new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(
                            StringTable.Workspace_MenuItem_Zoom,
                            new List<WorkspaceMenuItem>()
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
                                new WorkspaceMenuItem(typeof(ZoomToPixelSizeCommand)),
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
                        new WorkspaceMenuItem(typeof(NewViewCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceViewsMenuItem(),
                        }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(
                            StringTable.Workspace_MenuItem_View_TopToolbar,
                            new List<WorkspaceMenuItem>()
                            {
                                new WorkspaceMenuItem(typeof(ShowToolbarCommand)),
                                new WorkspaceMenuItem(typeof(CustomiseToolbarCommand)),
                            }),
                        new WorkspaceMenuItem(
                            StringTable.Workspace_MenuItem_View_ContextToolbar,
                            new List<WorkspaceMenuItem>()
                            {
                                new WorkspaceMenuItem(typeof(DockContextToolsCommand)),
                                new WorkspaceMenuItem(typeof(ShowContextToolsCommand)),
                            }),
                        new WorkspaceMenuItem(
                            StringTable.Workspace_MenuItem_View_Tools,
                            new List<WorkspaceMenuItem>()
                            {
                                new WorkspaceMenuItem(typeof(DockToolsCommand)),
                                new WorkspaceMenuItem(typeof(ShowToolsCommand)),
                                new WorkspaceMenuItem(typeof(CustomiseToolsCommand)),
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ToggleUICommand))
                    }),

                CreateWindowMenu(),

                CreateHelpMenu(),
            };

            // AsReadOnly wraps the list, so callers can read the top-level menus but cannot add or
            // remove them through the returned collection.
            return result.AsReadOnly();
        }

        /// <inheritdoc/>
        public override WorkspaceShortcuts GetDefaultShortcuts()
        {
            // A new WorkspaceShortcuts is built on every call, so changes a caller makes to the
            // returned object do not carry into later calls.
            var shortcuts = new WorkspaceShortcuts();

            // Bindings that share a key are told apart by their modifiers. For example, Ctrl+1
            // runs ZoomTo100Command while Ctrl+Shift+1 applies studio preset 1, and Ctrl+O opens a
            // document while Ctrl+Shift+Alt+O starts a stack. ZoomIn and ZoomOut take a second key
            // and modifier pair, so both the main-keyboard and keypad plus and minus work. Guides
            // and grid are bound by character (';' and the apostrophe) instead of by a Key value.
            // Tab with no modifier toggles the UI, which is distinct from Ctrl+Tab in the global
            // list.
            shortcuts.Commands = new List<WorkspaceCommandShortcut>()
            {
                    // Generic shortcuts
                    new WorkspaceCommandShortcut(typeof(NewDocumentCommand), Key.N, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteToNewDocumentCommand), Key.N, ModifierKeys.Control|ModifierKeys.Shift|ModifierKeys.Alt),

                    new WorkspaceCommandShortcut(typeof(NewPanoramaDocumentCommand), Key.P, ModifierKeys.Control|ModifierKeys.Shift|ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(NewStackDocumentCommand), Key.O, ModifierKeys.Control|ModifierKeys.Shift|ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(OpenDocumentCommand), Key.O, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CloseViewCommand), Key.W, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CloseAllViewsCommand), Key.W, ModifierKeys.Control|ModifierKeys.Alt),

                    new WorkspaceCommandShortcut(typeof(UndoCommand), Key.Z, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Z, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(CutCommand), Key.X, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CopyCommand), Key.C, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteCommand), Key.V, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PreferencesCommand), Key.OemComma, ModifierKeys.Control),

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
                    new WorkspaceCommandShortcut(typeof(ResetRotationCommand), Key.R, ModifierKeys.Control|ModifierKeys.Shift|ModifierKeys.Alt),

                    new WorkspaceCommandShortcut(typeof(ToggleGuidesCommand), ';', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleGridCommand), '\'', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleRulersCommand), Key.R, ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(Velmelia.Affinity.Commands.ToggleUICommand), Key.Tab, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(HideStudioCommand), Key.H, ModifierKeys.Control|ModifierKeys.Shift),

                    new WorkspaceCommandShortcut(typeof(ShowToolbarCommand), Key.T, ModifierKeys.Alt|ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand1), Key.D1, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand2), Key.D2, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand3), Key.D3, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand4), Key.D4, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand5), Key.D5, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand6), Key.D6, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand7), Key.D7, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand8), Key.D8, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand9), Key.D9, ModifierKeys.Control|ModifierKeys.Shift),

                    new WorkspaceCommandShortcut(typeof(ShowHelpCommand), Key.F1, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(ShowSpotlightSearchCommand), Key.F, ModifierKeys.Control|ModifierKeys.Alt|ModifierKeys.Shift),
            };

            // These six command types match, in the same order, the list that GetGlobalCommands
            // returns, so keeping the two in step means changing both. CycleViewModeCommand and
            // SwitchToNextViewCommand are bound to a bare character with no modifier argument.
            shortcuts.GlobalCommands = new List<WorkspaceCommandShortcut>()
            {
                    // These can be called without any document being open
                    new WorkspaceCommandShortcut(typeof(ShowSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ReverseSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control|ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(CycleViewModeCommand), ','),
                    new WorkspaceCommandShortcut(typeof(SwitchToNextViewCommand), '`'),

                    new WorkspaceCommandShortcut(typeof(ZoomInTabletCommand), Key.F15, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(ZoomOutTabletCommand), Key.F16, ModifierKeys.None),
            };

            // Tool types are bound to single letters with no modifier. For example, Z selects the
            // tone map zoom tool and B the overlay paint tool, and no letter repeats within this
            // list.
            shortcuts.ToolTypes = new List<WorkspaceToolTypeShortcut>()
            {
                new WorkspaceToolTypeShortcut(ToolType.RedEyeRemoval, Key.H),
                new WorkspaceToolTypeShortcut(ToolType.ToneMapZoom, Key.Z),
                new WorkspaceToolTypeShortcut(ToolType.ToneMapOverlayPaint, Key.B),
                new WorkspaceToolTypeShortcut(ToolType.ToneMapOverlayErase, Key.E),
                new WorkspaceToolTypeShortcut(ToolType.FillTool, Key.G),
                new WorkspaceToolTypeShortcut(ToolType.SplitTool, Key.S),
            };

            // The tool key shortcuts are not listed here but are filled from
            // CreateToolKeysShortcuts, after the other three lists have been set.
            shortcuts.ToolKeys = CreateToolKeysShortcuts();

            return shortcuts;
        }
        
        /// <inheritdoc/>
        public override ReadOnlyCollection<System.Type> GetGlobalCommands()
        {
            // The Affinity.Commands qualified names resolve to Velmelia.Affinity.Commands because
            // this code sits inside the Velmelia namespace. This list mirrors the GlobalCommands
            // bindings in GetDefaultShortcuts.
            var commands = new List<Type>()
            {
                typeof(ShowSwitchDocumentDialogCommand),
                typeof(ReverseSwitchDocumentDialogCommand),
                typeof(Affinity.Commands.CycleViewModeCommand),
                typeof(Affinity.Commands.SwitchToNextViewCommand),
                typeof(ZoomInTabletCommand),
                typeof(ZoomOutTabletCommand),
            };

            // Returned as a read-only wrapper over a list that is built fresh on each call.
            return commands.AsReadOnly();
        }

        /// <summary>
        /// The tone map pages at the right of the documents: the tone map and its overlays in one
        /// book, the presets in another.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            // The first book receives the tone map page first and its overlays page second.
            StudioBook toneMap = new StudioBook();
            toneMap.Add(PageFactory.CreateToneMapPage());
            toneMap.Add(PageFactory.CreateToneMapOverlaysPage());

            // The presets page gets a book of its own, so it is grouped apart from the tone map
            // pages.
            StudioBook presets = new StudioBook();
            presets.Add(PageFactory.CreateToneMapPresetsPage());

            // An empty array is passed as the first set of books, and both books go in the second
            // set, toneMap before presets.
            return CreateWindowProfile(new StudioBook[0], new[] { toneMap, presets });
        }
    }

    /// <summary>
    /// Menu items for the currently valid artboards conversion types
    /// </summary>
    public class WorkspaceConvertToSpreadsMenuItem : WorkspaceDynamicMenuItems
    {
        /// <summary>
        /// Creates a new instance of <see cref="WorkspaceConvertToSpreadsMenuItem"/>
        /// </summary>
        public WorkspaceConvertToSpreadsMenuItem()
        {
        }
        
        /// <inheritdoc/>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            // The previous item is not consulted; the result depends only on the document that is
            // current when the menu expands.
            return CreateItems();
        }

        private IEnumerable<WorkspaceMenuItem> CreateItems()
        {
            // This stays null unless artboards are found, so the method returns null, not an empty
            // list, when there is nothing to show.
            List<WorkspaceMenuItem> subMenuItems = null;

            // display this menu item if and only if the current document has artboards
            bool hasArtboards = false;

            // Each link in the chain of service, current view and document is null-checked. A null
            // at any step leaves hasArtboards false, so with no document open the result is null.
            var view = Application.Current.GetService<IDocumentViewService>();
            if (view != null)
            {
                var documentView = view.CurrentView;
                if (documentView != null)
                {
                    var document = documentView.Document;
                    if (document!= null)
                    {
                        hasArtboards = document.HasArtboards;
                    }
                }
            }

            if (hasArtboards)
            {
                // With artboards present, the result is a one-item list holding
                // ConvertArtboardsToSpreadsCommand, which is named with its full namespace.
                subMenuItems = new List<WorkspaceMenuItem>();
                subMenuItems.Add(new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.ConvertArtboardsToSpreadsCommand)));
            }
            // Returns either null or the single conversion item; there is no case with an empty
            // list.
            return subMenuItems;
        }    
    }
  
    /// <summary>
    /// Menu items for creating a layer from each of the current document's snapshots
    /// </summary>
    class WorkspaceLayerFromSnapshotMenuItem : WorkspaceDynamicMenuItems
    {
        /// <summary>
        /// Expand ignores the previous item and rebuilds the list from the current document's
        /// snapshots on each call.
        /// </summary>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            return CreateItems();
        }

        private IEnumerable<WorkspaceMenuItem> CreateItems()
        {
            // Starts empty rather than null, so the placeholder check below can count it.
            var subMenuItems = new List<WorkspaceMenuItem>();

            var view = Application.Current.GetService<IDocumentViewService>();
            var documentView = view.CurrentView;

            // With no current view the loop is skipped, and the placeholder added below becomes
            // the only item.
            if (documentView != null)
            {
                // Items follow the order in which GetSnapshots returns the entries, so three
                // snapshots yield three items in that order.
                var snapshots = documentView.Document.GetSnapshots();
                for (int i = 0; i < snapshots.Count; i++)
                {
                    var snapshotName = snapshots[i];
                    // Each snapshot entry serves both as the menu label and as the argument passed
                    // with CreateLayerFromSnapshotCommand, so the command receives the entry that
                    // was chosen.
                    var item = new WorkspaceMenuItem(snapshotName, typeof(CreateLayerFromSnapshotCommand), snapshotName);
                    subMenuItems.Add(item);
                }
            }

            // When nothing was added, because there is no view or the document has no snapshots, a
            // single item showing the "none" string and bound to DummyCommand is added, so the
            // submenu is never empty.
            if (subMenuItems.Count == 0)
            {
                var item = new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Snapshot_None, typeof(DummyCommand));
                subMenuItems.Add(item);
            }

            // The returned list always holds at least one item: either one per snapshot or the
            // placeholder.
            return subMenuItems;
        }
    }

    /// <summary>
    /// Menu item which either allows for conversion of a given text to an art text, or disables the menu item count 
    /// if the selection is not a suitable art text
    /// </summary>
    public class ConvertToArtTextMenuItem : WorkspaceDynamicMenuItems
    {
        /// <summary>
        /// Creates a new instance of <see cref="ConvertToArtTextMenuItem"/>
        /// </summary>
        public ConvertToArtTextMenuItem()
        {
            // make sure we create a shortcut for this menu item if needed:
            CanConfigureShortcut = true;
        }

        /// <inheritdoc/>
        public override bool IsMonoDynamic { get { return true; } }

        /// <inheritdoc/>
        public override WorkspaceMenuItem MonoItem { get { return new WorkspaceMenuItem(typeof(ConvertToArtTextCommand)); } }

        /// <inheritdoc/>
        public override void SetGestureText(Dictionary<Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
        {
            List<WorkspaceCommandShortcut> shortcut = null;
            // The map is keyed by command type. When ConvertToArtTextCommand has no entry,
            // GestureText keeps its earlier value and no change is announced. If several shortcuts
            // are registered, only the first is used.
            if (commandShortcutMap.TryGetValue(typeof(ConvertToArtTextCommand), out shortcut))
            {
                // create the shortcut text
                Shortcut newShortcut = new Shortcut(shortcut[0].Key, (short)shortcut[0].Char, shortcut[0].ModifierKeys);
                // The Char field is narrowed to short for the Shortcut constructor, and the
                // formatted text is kept in GestureText so that Expand can copy it onto each new
                // item.
                GestureText = ShortcutManager.GetShortcutText(newShortcut);
                // let the toolbox know that one of our strings has changed so that the tree handler can be updated to reflect it
                OnItemsChanged();
            }

        }
        /// <inheritdoc/>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            // Returns an empty list, not null, whenever the item is not offered, including when
            // the service or the current document is missing.
            List<WorkspaceMenuItem> menuItems = new List<WorkspaceMenuItem>();
            //selection does not convert to text frame - convert to TF is the primary option so we disable them both
            var docViewService = Velmelia.Interop.Persona.Application.Current.GetService<IDocumentViewService>();
            if (docViewService != null)
            {
                if (docViewService.CurrentDocument != null)
                {
                    // The item appears only when the selection can become art text and cannot
                    // become a text frame, so text frame conversion takes priority. For example, a
                    // selection for which both checks answer true gets no item here and is offered
                    // ConvertToTextFrameCommand instead.
                    if (docViewService.CurrentDocument.Selection.CanConvertToArtText() && (!docViewService.CurrentDocument.Selection.CanConvertToTextFrame()))
                    {
                        var item = new WorkspaceMenuItem(typeof(ConvertToArtTextCommand));
                        // The item is created anew on each expansion, so the cached shortcut text
                        // has to be copied onto it every time.
                        item.GestureText = GestureText;
                        menuItems.Add(item);
                    }

                }
            }
            // Holds either no items or exactly one ConvertToArtTextCommand item.
            return menuItems;
        }
    }

    /// <summary>
    /// Menu item which either allows for conversion of a given art text to a text frame, or disables the menu item count 
    /// if the selection is not a suitable text frame
    /// </summary>
    public class ConvertToTextFrameMenuItem : WorkspaceDynamicMenuItems
    {
        /// <summary>
        /// Creates a new instance of <see cref="ConvertToTextFrameMenuItem"/>
        /// </summary>
        public ConvertToTextFrameMenuItem()
        {
            // make sure we create a shortcut for this menu item if needed:
            CanConfigureShortcut = true;
        }

        /// <inheritdoc/>
        public override bool IsMonoDynamic { get { return true; } }

        /// <inheritdoc/>
        public override WorkspaceMenuItem MonoItem { get { return new WorkspaceMenuItem(typeof(ConvertToTextFrameCommand)); } }

        /// <inheritdoc/>
        public override void SetGestureText(Dictionary<Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
        {
            List<WorkspaceCommandShortcut> shortcut = null;
            // Follows the same pattern as the art text item, keyed on ConvertToTextFrameCommand. A
            // missing entry leaves GestureText unchanged, and only the first registered shortcut
            // is used.
            if (commandShortcutMap.TryGetValue(typeof(ConvertToTextFrameCommand), out shortcut))
            {
                // create the shortcut text
                Shortcut newShortcut = new Shortcut(shortcut[0].Key, (short)shortcut[0].Char, shortcut[0].ModifierKeys);
                // The shortcut text is kept in GestureText for Expand, and OnItemsChanged runs
                // only when a shortcut was found.
                GestureText = ShortcutManager.GetShortcutText(newShortcut);
                // let the toolbox know that one of our strings has changed so that the tree handler can be updated to reflect it
                OnItemsChanged();
            }

        }
        /// <inheritdoc/>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            // Returns an empty list when there is no service or no current document, so neither
            // conversion item is offered without a document.
            List<WorkspaceMenuItem> menuItems = new List<WorkspaceMenuItem>();
            var docViewService = Velmelia.Interop.Persona.Application.Current.GetService<IDocumentViewService>();
            if (docViewService != null)
            {
                if (docViewService.CurrentDocument != null)
                {
                    // This condition is the exact negation of the one in
                    // ConvertToArtTextMenuItem.Expand, so with a document open exactly one of the
                    // two items is offered. If a text frame conversion is possible, this item
                    // shows. If art text conversion is not possible, it also shows, even when a
                    // text frame conversion is not possible either. Only art text true with text
                    // frame false hides it.
                    if (docViewService.CurrentDocument.Selection.CanConvertToTextFrame() || (!docViewService.CurrentDocument.Selection.CanConvertToArtText()))
                    {
                        var item = new WorkspaceMenuItem(typeof(ConvertToTextFrameCommand));
                        // Copies the cached shortcut text onto the fresh item, as the art text
                        // item does.
                        item.GestureText = GestureText;
                        menuItems.Add(item);
                    }
     
                }
            }
            // Holds either no items or exactly one ConvertToTextFrameCommand item.
            return menuItems;
        }
    }
}
