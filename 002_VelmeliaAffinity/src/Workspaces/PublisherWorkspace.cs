/*
 * Describes one workspace for the host application by answering a fixed set of overridden
 * questions: constant flags, the menu tree, the docking layout of studio pages, keyboard
 * shortcuts, global commands, toolbar contents and tool pane contents. Each Get method builds a
 * new list on every call from constructor calls and returns it, mostly wrapped read-only, so
 * nothing is cached or shared between calls. GetDefaultMenu assembles its tree from several
 * builder methods. CreateTextMenu and CreateBaselineSubmenu are overrides, so virtual dispatch
 * puts this class's versions into that tree. The only runtime input is the application's
 * AllowBenchmark flag, read while the File menu is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Windows;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Has no fields or constructor of its own. Every value it reports is either a constant or
    /// rebuilt on demand, so any two instances answer every member identically.
    /// </summary>
    public class PublisherWorkspace : Workspace
    {
        /// <summary>
        /// Pairs this workspace with the command type that switches to it. The value is a Type, not
        /// an instance, so no command object is created here.
        /// </summary>
        public override Type CommandType { get { return typeof(SwitchToPublisherWorkspaceCommand); } }
        /// <summary>
        /// Select is reported as the starting tool. The same tool is bound to V with no modifier in
        /// the ToolTypes shortcut table, and its pane id is the first entry of both tool pane
        /// lists.
        /// </summary>
        public override ToolType DefaultTool { get { return ToolType.Select; } }
        /// <summary>
        /// The flags from here down are literal constants. Each instance reports the same value,
        /// and changing one affects every reader of that member for this workspace; nothing here
        /// varies by document or state.
        /// </summary>
        public override bool AreSamplersVisible { get { return false; } }
        public override bool IsExportVisible { get { return false; } }
        public override bool IsRasterView { get { return false; } }
        /// <summary>
        /// Name is a fixed literal, while LocalName is read from the string table. So Name stays
        /// the same whichever resources are loaded, and only LocalName follows them.
        /// </summary>
        public override string Name { get { return "Publisher"; } }
        public override string LocalName { get { return Resources.StringTable.PublisherWorkspace; } }
        public override bool RequiresSecondaryCache { get { return false; } }
        /// <summary>
        /// This workspace reports layers and marquees as supported while IsRasterView is false, so
        /// the two flags are independent settings rather than one derived from the other.
        /// </summary>
        public override bool SupportsLayersAndMarquees { get { return true; } }
        public override bool CreateVectorBrushes { get { return true; } }
        public override bool DrawColourContextAsLine { get { return true; } }
        public override bool IsPersistent { get { return true; } }
        public override bool HasMacroRestrictions { get { return false; } }

        /// <summary>
        /// Builds the top-level menu bar in this order: File, Edit, Text, Select, Layer, View, then
        /// whatever CreateWindowMenu and CreateHelpMenu return, giving eight entries. An entry is
        /// either a string-table caption with a child list, or a command Type shown as one item;
        /// separators are items of their own. The list is new on every call, so the optional
        /// benchmark insertion below never builds up across repeated calls.
        /// </summary>
        public override ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // Nesting follows list nesting, so the path to an item can be read straight off the
            // initializer; for example, View > Zoom > ZoomTo100Command. File opens with the result
            // of CreatePersonasMenu and a separator. Open Recent is a submenu holding the
            // recent-items entry, a dynamic separator and the clear command. Edit ends with a
            // Defaults submenu and the preferences command.
            List<WorkspaceMenuItem> items = new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_File, new List<WorkspaceMenuItem>
                {
                    CreatePersonasMenu(),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewDocumentCommand)),
                    new WorkspaceMenuItem(typeof(OpenDocumentCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_OpenRecent, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceRecentMenuItems(),
                        new WorkspaceMenuDynamicSeparator(),
                        new WorkspaceMenuItem(typeof(ClearRecentDocumentsCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CloseViewCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SaveDocumentCommand)),
                    new WorkspaceMenuItem(typeof(SaveDocumentAsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SaveHistoryWithDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(EditInPhotoCommand)),
                    new WorkspaceMenuItem(typeof(OpenFolderInExplorerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(PlaceEmbeddedDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ExportDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(Velmelia.Interop.Persona.Commands.DocumentSetupCommand)),
                    new WorkspaceMenuItem(typeof(PrintDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ExitCommand))
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(UndoCommand)),
                    new WorkspaceMenuItem(typeof(RedoCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CutCommand)),
                    new WorkspaceMenuItem(typeof(CopyCommand)),
                    new WorkspaceMenuItem(typeof(PasteCommand)),
                    new WorkspaceMenuItem(typeof(PasteSpecialCommand)),
                    new WorkspaceMenuItem(typeof(PasteStyleCommand)),
                    new WorkspaceMenuItem(typeof(PasteWithoutFormatCommand)),
                    new WorkspaceMenuItem(typeof(DuplicateObjectsCommand)),
                    new WorkspaceMenuItem(typeof(DeleteObjectsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Defaults, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SynchroniseFromSelectionCommand)),
                        new WorkspaceMenuItem(typeof(SaveDefaultsCommand)),
                        new WorkspaceMenuItem(typeof(RevertDefaultsCommand)),
                        new WorkspaceMenuItem(typeof(FactoryResetDefaultsCommand))
                    }),
                    new WorkspaceMenuItem(typeof(PreferencesCommand))
                }),
                CreateTextMenu(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Select, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(SelectAllCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SelectNextCommand)),
                    new WorkspaceMenuItem(typeof(SelectPreviousCommand))
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Layer, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(GroupNodesCommand)),
                    new WorkspaceMenuItem(typeof(UngroupNodesCommand)),
                    new WorkspaceMenuItem(typeof(UngroupAllNodesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(LockCommand)),
                    new WorkspaceMenuItem(typeof(UnlockCommand)),
                    new WorkspaceMenuItem(typeof(UnlockAllCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowAllCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ConvertToCurvesCommand)),
                    new WorkspaceMenuItem(typeof(ConvertToTextFrameCommand)),
                    new WorkspaceMenuItem(typeof(ConvertToTextPathCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Fill_Mode, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SetAlternateFillModeCommand)),
                        new WorkspaceMenuItem(typeof(SetWindingFillModeCommand))
                    }),
                    new WorkspaceMenuItem(typeof(ShowLayerEffectsDialogCommand))
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Zoom, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ZoomInCommand)),
                        new WorkspaceMenuItem(typeof(ZoomOutCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToFitCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToSelectionCommand)),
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
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Mode, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(PixelViewModeCommand)),
                        new WorkspaceMenuItem(typeof(Pixel2xViewModeCommand)),
                        new WorkspaceMenuItem(typeof(NormalViewModeCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(SingleViewModeCommand)),
                        new WorkspaceMenuItem(typeof(SplitViewModeCommand)),
                        new WorkspaceMenuItem(typeof(MirrorViewModeCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewViewCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceViewsMenuItem()
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleMarginsCommand)),
                    new WorkspaceMenuItem(typeof(ToggleGuidesCommand)),
                    new WorkspaceMenuItem(typeof(ToggleGridCommand)),
                    new WorkspaceMenuItem(typeof(ToggleRulersCommand)),
                    new WorkspaceMenuItem(typeof(ToggleShowTextFlowCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Studio, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ToggleCharacterPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleColourPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleEffectsPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleGlyphsPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleHistoryPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleLayersPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleNavigatorPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleParagraphPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleStrokePageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleStylePageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleSwatchesPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleSymbolsPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleTextStylesPageVisibilityCommand)),
                        new WorkspaceMenuItem(typeof(ToggleTransformPageVisibilityCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(HideStudioCommand)),
                        new WorkspaceMenuItem(typeof(ResetStudioCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowAssistantManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowGuidesManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowGridAndAxisManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowFontManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowResourceManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowSnappingManagerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(PreviousViewPointCommand)),
                    new WorkspaceMenuItem(typeof(NextViewPointCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowContextToolsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowToolbarCommand)),
                    new WorkspaceMenuItem(typeof(CustomiseToolbarCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(DockToolsCommand)),
                    new WorkspaceMenuItem(typeof(ShowToolsCommand)),
                    new WorkspaceMenuItem(typeof(CustomiseToolsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleUICommand)),
                }),
                CreateWindowMenu(),
                CreateHelpMenu()
            };

            // Only show this if benchmarking has been enabled
            if (Application.Current.AllowBenchmark)
            {
                // Index 0 refers to the File menu only because File is the first entry in the
                // initializer above. If the top-level order changes, this index no longer points
                // at File. Inserting the command at 0 and then the separator at 1 leaves File
                // reading: Benchmark, separator, the personas menu, separator, New, and so on.
                items[0].Items.Insert(0, new WorkspaceMenuItem(typeof(BenchmarkCommand)));
                // The separator goes in at 1 after the benchmark entry has taken 0. It therefore
                // falls between the benchmark entry and everything File already held, rather than
                // above the benchmark entry.
                items[0].Items.Insert(1, new WorkspaceMenuSeparator());
            }

            // List.AsReadOnly wraps only the top-level list. It does nothing to the child lists
            // held by each menu item, including the File list that may have just been changed.
            return items.AsReadOnly();
        }

        /// <summary>
        /// Overrides the base Text menu. GetDefaultMenu calls CreateTextMenu virtually, so this
        /// version becomes the third top-level entry. Separators split it into seven runs: page and
        /// dialog openers; character formatting submenus; paragraph alignment and leading; text
        /// styles; text insertion; wrap and vertical alignment; spelling.
        /// </summary>
        protected override WorkspaceMenuItem CreateTextMenu()
        {
                // The builder calls run in list order while the initializer is evaluated, and each
                // returns its own submenu. CreateBaselineSubmenu resolves to the override in this
                // class, and CreateListSubmenu, CreateInsertSubmenu and CreateTextWrapSubmenu are
                // declared just below. Writing out the namespace of InsertTextFromFileCommand
                // fixes that entry to the Velmelia.Affinity.Commands type whatever the using
                // directives bring in.
                return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Text, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ShowCharacterPageCommand)),
                    new WorkspaceMenuItem(typeof(ShowOpenTypeDialogCommand)),
                    new WorkspaceMenuItem(typeof(ShowParagraphPageCommand)),
                    new WorkspaceMenuItem(typeof(ShowTextStylesPageCommand)),
                    new WorkspaceMenuItem(typeof(ShowGlyphsPageCommand)),
                    new WorkspaceMenuSeparator(),
                    CreateCharacterTraitsSubmenu(),
                    CreateSizeSubmenu(),
                    CreateSpacingSubmenu(),
                    CreateLigaturesSubmenu(),
                    CreateBaselineSubmenu(),
                    CreateCapitalisationSubmenu(),
                    CreateListSubmenu(),
                    new WorkspaceMenuSeparator(),
                    CreateAlignmentSubmenu(),
                    CreateParagraphLeadingSubmenu(),
                    new WorkspaceMenuSeparator(),
                    CreateTextStylesSubMenu(),
                    new WorkspaceMenuItem(typeof(ReapplyTextStylesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(Velmelia.Affinity.Commands.InsertTextFromFileCommand)),
                    new WorkspaceMenuItem(typeof(InsertFillerTextCommand)),
                    CreateInsertSubmenu(),
                    new WorkspaceMenuSeparator(),
                    CreateTextWrapSubmenu(),
                    CreateVerticalAlignmentSubmenu(),
                    new WorkspaceMenuSeparator(),
                    CreateSpellingSubMenu()
                });
        }

        /// <summary>
        /// Overrides the base Baseline submenu with three baseline presets, a separator, then raise
        /// and lower in ordinary and precise steps. The four step commands also have keys in
        /// GetDefaultShortcuts: Alt+Shift+Up/Down for ordinary steps and Alt+Ctrl+Shift+Up/Down for
        /// precise ones.
        /// </summary>
        protected override WorkspaceMenuItem CreateBaselineSubmenu()
        {
            // Superscript has the key Ctrl+Shift+OemPlus and subscript has Alt+Ctrl+OemMinus.
            // UseDefaultBaselineCommand has no binding in GetDefaultShortcuts and is reachable
            // only from this menu.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Baseline, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(UseDefaultBaselineCommand)),
                new WorkspaceMenuItem(typeof(UseSuperscriptBaselineCommand)),
                new WorkspaceMenuItem(typeof(UseSubscriptBaselineCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(RaiseBaselineCommand)),
                new WorkspaceMenuItem(typeof(LowerBaselineCommand)),
                new WorkspaceMenuItem(typeof(PreciseRaiseBaselineCommand)),
                new WorkspaceMenuItem(typeof(PreciseLowerBaselineCommand))
            });
        }

        /// <summary>
        /// Protected and not virtual, unlike CreateBaselineSubmenu, so a subclass cannot override
        /// it. The Text menu reaches it by a direct call.
        /// </summary>
        protected WorkspaceMenuItem CreateListSubmenu()
        {
            // Two entries, bullets then numbering. Neither command has a keyboard binding in
            // GetDefaultShortcuts.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_List, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(ListBulletCommand)),
                new WorkspaceMenuItem(typeof(ListNumberCommand))
            });
        }

        /// <summary>
        /// Protected and not virtual. Four separators give five groups: page-number fields, breaks,
        /// dashes, spaces, hyphens.
        /// </summary>
        protected WorkspaceMenuItem CreateInsertSubmenu()
        {
            // Four of these commands are also bound in GetDefaultShortcuts: line break on
            // Shift+Return, em dash on Alt+Shift with '-', en dash on Alt with '-', and
            // non-breaking space on Alt+Space. The trailing comma after the last entry is allowed
            // by collection initializers and adds nothing.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Insert, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(InsertPageNumberCommand)),
                new WorkspaceMenuItem(typeof(InsertNextPageNumberCommand)),
                new WorkspaceMenuItem(typeof(InsertPreviousPageNumberCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(InsertLineBreakCommand)),
                new WorkspaceMenuItem(typeof(InsertColumnBreakCommand)),
                new WorkspaceMenuItem(typeof(InsertFrameBreakCommand)),
                new WorkspaceMenuItem(typeof(InsertPageBreakCommand)),
                new WorkspaceMenuItem(typeof(InsertOddPageBreakCommand)),
                new WorkspaceMenuItem(typeof(InsertEvenPageBreakCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(InsertEmDashCommand)),
                new WorkspaceMenuItem(typeof(InsertEnDashCommand)),
                new WorkspaceMenuItem(typeof(InsertFigureDashCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(InsertEmSpaceCommand)),
                new WorkspaceMenuItem(typeof(InsertEnSpaceCommand)),
                new WorkspaceMenuItem(typeof(InsertZeroWidthSpaceCommand)),
                new WorkspaceMenuItem(typeof(InsertNonBreakingSpaceCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(InsertSoftHyphenCommand)),
                new WorkspaceMenuItem(typeof(InsertNonBreakingHyphenCommand)),                
            });
        }

        /// <summary>
        /// Protected and not virtual, like the two builders above. It returns the text wrap dialog,
        /// shape edit and shape reset, then a separator and the ignore setting on its own.
        /// </summary>
        protected WorkspaceMenuItem CreateTextWrapSubmenu()
        {
            // None of these wrap commands has a binding in GetDefaultShortcuts.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TextWrap, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(ShowTextWrapDialogCommand)),
                new WorkspaceMenuItem(typeof(EditTextWrapShapeCommand)),
                new WorkspaceMenuItem(typeof(ResetTextWrapShapeCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(TextWrapIgnoreCommand)),
            });
        }

        /// <summary>
        /// Builds the default docking layout. A main site holds one dock root, and the root holds
        /// one horizontal shelf. That shelf receives, in order, a vertical shelf with the assets
        /// book, a document group container, and a vertical shelf with three books. The text book
        /// is attached as a floating book instead of being docked. Each call of this method calls
        /// PageFactory again for every page, so no page object created here is reused between
        /// calls.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            // A StudioBook collection initializer calls Add once per page in the written order;
            // this one has colour, swatch, stroke and brush pages.
            StudioBook colourBook = new StudioBook { PageFactory.CreateColourPage(), PageFactory.CreateSwatchPage(true), PageFactory.CreateStrokePage(), PageFactory.CreateBrushPage() };
            // Layer, effects, style and text styles pages share one book.
            StudioBook effectsBook = new StudioBook { PageFactory.CreateLayerPage(), PageFactory.CreateEffectsPage(true), PageFactory.CreateStylePage(true), PageFactory.CreateTextStylesPage(true) };
            // Despite its name this is a book like the others, holding transform, history,
            // navigator and snapshots pages.
            StudioBook transformTools = new StudioBook { PageFactory.CreateTransformPage(), PageFactory.CreateHistoryPage(), PageFactory.CreateNavigatorPage(), PageFactory.CreateSnapshotsPage(true) };
            // The only single-page book, placed alone on the first side shelf.
            StudioBook assetsBook = new StudioBook { PageFactory.CreateAssetsPage() };
            // Six text-related pages. This book never goes onto a shelf; it is floated at the end
            // of the method.
            StudioBook textBook = new StudioBook { PageFactory.CreateCharacterPage(true), PageFactory.CreateParagraphPage(true), PageFactory.CreateGlyphsPage(), PageFactory.CreateSymbolsPage(), PageFactory.CreateConstraintsPage(), PageFactory.Create32BitPreviewPage(true) };

            // The root and the outer shelf both use Auto with a value of 0 in width and height.
            // The side shelves use Star, and the document container uses Auto with 200, so sizing
            // is chosen per element rather than inherited.
            StudioDockRoot root = StudioDockRoot.Create();
            root.DockedWidth = new SplitterLength(0, SplitterUnitType.Auto);
            root.DockedHeight = new SplitterLength(0, SplitterUnitType.Auto);
            // The outer shelf is the only horizontal shelf. Its three children are added in the
            // order shelf1, documentsGroup, shelf4.
            StudioShelf outerShelf = new StudioShelf
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                DockedWidth = new SplitterLength(0, SplitterUnitType.Auto),
                DockedHeight = new SplitterLength(0, SplitterUnitType.Auto)
            };
            // shelf1 and shelf4 get the same Star value, PageFactory.DefaultMinWidth, so they
            // carry equal weight against each other. Changing one without the other would make the
            // two side shelves unequal.
            StudioShelf shelf1 = new StudioShelf { Orientation = System.Windows.Controls.Orientation.Vertical, DockedWidth = new SplitterLength(PageFactory.DefaultMinWidth, SplitterUnitType.Star) };
            shelf1.Add(assetsBook);
            outerShelf.Add(shelf1);
            // The document container gets a single StudioDocumentGroup created here with nothing
            // added to it.
            StudioDocumentGroupContainer documentsGroup = new StudioDocumentGroupContainer { DockedWidth = new SplitterLength(200, SplitterUnitType.Auto) };
            documentsGroup.Add(new StudioDocumentGroup());
            outerShelf.Add(documentsGroup);
            // The second side shelf is vertical, so its three books are added one after another in
            // the order colour, effects, transform.
            StudioShelf shelf4 = new StudioShelf { Orientation = System.Windows.Controls.Orientation.Vertical, DockedWidth = new SplitterLength(PageFactory.DefaultMinWidth, SplitterUnitType.Star) };
            shelf4.Add(colourBook);
            shelf4.Add(effectsBook);
            shelf4.Add(transformTools);
            outerShelf.Add(shelf4);

            // The tree is built from the inside out. outerShelf is completed before it goes into
            // root, root then goes into the site, and the site into the profile's Children.
            StudioMainSite site = new StudioMainSite();
            root.Add(outerShelf);
            site.Add(root);

            WindowProfile profile = new WindowProfile();
            // The site is the only child this method adds to Children.
            profile.Children.Add(site);

            // textBook is used only here, so its pages are outside the docked tree and exist only
            // in the floating part of the profile.
            profile.AddAsFloat(textBook);

            return profile;
        }

        /// <summary>
        /// Fills four tables: GlobalCommands, Commands, ToolTypes, and ToolKeys from
        /// CreateToolKeysShortcuts. Each entry names a command or tool type with either a Key plus
        /// ModifierKeys, or a char with optional modifiers. In Commands one key often serves
        /// several commands told apart only by modifiers. For V: Ctrl is Paste, Ctrl+Shift is
        /// PasteStyle, Alt+Shift is PasteFX, Alt+Ctrl is PasteInside, and Alt+Ctrl+Shift is
        /// PasteWithoutFormat. RedoCommand is bound twice, Ctrl+Shift+Z and Ctrl+Y.
        /// PasteInsideCommand and NewPixelLayerCommand have bindings but no menu entry, so
        /// shortcuts and menus are separate lists.
        /// </summary>
        public override WorkspaceShortcuts GetDefaultShortcuts()
        {
            // GlobalCommands holds nine bindings, and each type in it also appears in
            // GetGlobalCommands. Several keys repeat a Commands key with different modifiers: X
            // alone toggles the fill context while Ctrl+X cuts, ';' alone toggles snapping while
            // Ctrl with ';' toggles guides, and Ctrl+Tab switches documents while Tab alone
            // toggles the UI. Digit zooms run Ctrl+0 fit, Ctrl+1 to Ctrl+4 for 100 to 800 percent,
            // Ctrl+8 actual size and Ctrl+9 pixel size. In ToolTypes, M is listed for three shape
            // tools and T for two text tools, so that table is not one key per tool.
            return new WorkspaceShortcuts
            {
                GlobalCommands = new List<WorkspaceCommandShortcut>
                {
                    new WorkspaceCommandShortcut(typeof(ShowSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ReverseSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SwitchToNextViewCommand), (char) '`'),

                    new WorkspaceCommandShortcut(typeof(ToggleFillContextCommand), Key.X, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(SwapLineAndFillCommand), Key.X, ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetFillNoneCommand), (char) '/'),
                    new WorkspaceCommandShortcut(typeof(ToggleSnappingCommand), (char) ';'),
                    new WorkspaceCommandShortcut(typeof(CycleSnappingPlanesCommand), (char) '\''),
                    new WorkspaceCommandShortcut(typeof(NormaliseSelectionRectangleCommand), (char) '.'),
                },
                Commands = new List<WorkspaceCommandShortcut>
                {
                    new WorkspaceCommandShortcut(typeof(NewDocumentCommand), Key.N, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.PasteToNewDocumentCommand), Key.N, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(OpenDocumentCommand), Key.O, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CloseViewCommand), Key.W, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SaveDocumentCommand), Key.S, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SaveDocumentAsCommand), Key.S, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ExportDocumentCommand), Key.S, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(Velmelia.Interop.Persona.Commands.DocumentSetupCommand), Key.P, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PrintDocumentCommand), Key.P, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(UndoCommand), Key.Z, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Z, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Y, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CutCommand), Key.X, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CopyCommand), Key.C, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteCommand), Key.V, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteStyleCommand), Key.V, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PasteFXCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PasteInsideCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteWithoutFormatCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(DuplicateObjectsCommand), Key.J, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(DeleteObjectsCommand), Key.Delete, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(PreferencesCommand), Key.OemComma, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ShowCharacterPageCommand), Key.T, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ShowOpenTypeDialogCommand), Key.T, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(BoldCommand), Key.B, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ItalicCommand), Key.I, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(UnderlineCommand), Key.U, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(BiggerCommand), (char) '>', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SmallerCommand), (char) '<', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PreciseBiggerCommand), (char) '>', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PreciseSmallerCommand), (char) '<', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(TightenSpacingCommand), Key.Left, ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(LoosenSpacingCommand), Key.Right, ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(TightenSpacingMoreCommand), Key.Left, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(LoosenSpacingMoreCommand), Key.Right, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(UseSuperscriptBaselineCommand), Key.OemPlus, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(UseSubscriptBaselineCommand), Key.OemMinus, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(RaiseBaselineCommand), Key.Up, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(LowerBaselineCommand), Key.Down, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PreciseRaiseBaselineCommand), Key.Up, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PreciseLowerBaselineCommand), Key.Down, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(TextAlignLeftCommand), Key.L, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(TextAlignCentreCommand), Key.C, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(TextAlignRightCommand), Key.R, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(TextAlignJustifyLeftCommand), (char) '|', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(IncreaseParagraphLeadingCommand), Key.Down, ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(DecreaseParagraphLeadingCommand), Key.Up, ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(PreciseIncreaseParagraphLeadingCommand), Key.Down, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PreciseDecreaseParagraphLeadingCommand), Key.Up, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(InsertLineBreakCommand), Key.Return, ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(InsertEmDashCommand), (char) '-', ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(InsertEnDashCommand), (char) '-', ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(InsertNonBreakingSpaceCommand), Key.Space, ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(ShowSpellingOptionsCommand), Key.Oem1, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(GroupNodesCommand), Key.G, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(UngroupNodesCommand), Key.G, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(MoveToFrontCommand), (char) ']', ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ForwardOneCommand), (char) ']', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(BackOneCommand), (char) '[', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(MoveToBackCommand), (char) '[', ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(NewPixelLayerCommand), Key.N, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(AddCurvesAdjustmentLayerCommand), Key.M, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(AddBlackAndWhiteAdjustmentLayerCommand), Key.B, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(LockCommand), Key.L, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(UnlockCommand), Key.L, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ConvertToCurvesCommand), Key.Return, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SelectAllCommand), Key.A, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(DeselectCommand), Key.D, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(InvertPixelSelectionCommand), Key.I, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SelectNextCommand), (char) ']', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SelectPreviousCommand), (char) '[', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomInCommand), Key.OemPlus, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomOutCommand), (char) '-', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToFitCommand), Key.D0, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToSelectionCommand), Key.D0, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo100Command), Key.D1, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo200Command), Key.D2, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo400Command), Key.D3, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo800Command), Key.D4, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToActualSizeCommand), Key.D8, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToPixelSizeCommand), Key.D9, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PixelViewModeCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Pixel2xViewModeCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SplitViewModeCommand), (char) ','),
                    new WorkspaceCommandShortcut(typeof(ClipToCanvasCommand), (char) '\\'),
                    new WorkspaceCommandShortcut(typeof(ToggleGuidesCommand), (char) ';', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleGridCommand), (char) '\'', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleRulersCommand), Key.R, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleUICommand), Key.Tab, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(HideStudioCommand), Key.H, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ShowToolbarCommand), Key.T, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ShowHelpCommand), Key.F1, ModifierKeys.None)
                },
                ToolTypes = new List<WorkspaceToolTypeShortcut>
                {
                    new WorkspaceToolTypeShortcut(ToolType.Select, Key.V), 
                    new WorkspaceToolTypeShortcut(ToolType.Text, Key.A),
                    new WorkspaceToolTypeShortcut(ToolType.InfinityCurve, Key.C),
                    new WorkspaceToolTypeShortcut(ToolType.Pen, Key.P), 
                    new WorkspaceToolTypeShortcut(ToolType.Node, Key.N),
                    new WorkspaceToolTypeShortcut(ToolType.AddPoint, Key.B),
                    new WorkspaceToolTypeShortcut(ToolType.RasterGradient, Key.G), 
                    new WorkspaceToolTypeShortcut(ToolType.ApplyColour, Key.Y), 
                    new WorkspaceToolTypeShortcut(ToolType.ShapeRectangle, Key.M),
                    new WorkspaceToolTypeShortcut(ToolType.ShapeEllipse, Key.M),
                    new WorkspaceToolTypeShortcut(ToolType.ShapePolygon, Key.M), 
                    new WorkspaceToolTypeShortcut(ToolType.FrameText, Key.T), 
                    new WorkspaceToolTypeShortcut(ToolType.ArtText, Key.T), 
                    new WorkspaceToolTypeShortcut(ToolType.VectorPlaceImage, Key.I), 
                    new WorkspaceToolTypeShortcut(ToolType.Pan, Key.H), 
                    new WorkspaceToolTypeShortcut(ToolType.Zoom, Key.Z)
                },
                ToolKeys = CreateToolKeysShortcuts()
            };
        }

        /// <summary>
        /// Lists 29 command types: the nine bound in GlobalCommands, two fill presets without
        /// bindings, and eighteen page visibility toggles. At present every type bound in
        /// GlobalCommands is also in this list; a binding added there without a matching entry here
        /// would break that correspondence.
        /// </summary>
        public override ReadOnlyCollection<Type> GetGlobalCommands()
        {
            // The visibility toggles here include Brushes, Constraints, Snapshots and
            // 32BitPreview. The View > Studio submenu in GetDefaultMenu lists only the other
            // fourteen, so this list is the wider of the two.
            return new List<Type>
            {
                typeof(ShowSwitchDocumentDialogCommand),
                typeof(ReverseSwitchDocumentDialogCommand),
                typeof(ToggleFillContextCommand),
                typeof(SwapLineAndFillCommand),
                typeof(SetFillNoneCommand),
                typeof(ToggleSnappingCommand),
                typeof(CycleSnappingPlanesCommand),
                typeof(NormaliseSelectionRectangleCommand),
                typeof(SetFillContextToBlackAndWhiteCommand),
                typeof(SetFillTo50GreyCommand),
                typeof(SwitchToNextViewCommand),
                typeof(ToggleBrushesPageVisibilityCommand),
                typeof(ToggleCharacterPageVisibilityCommand),
                typeof(ToggleColourPageVisibilityCommand),
                typeof(ToggleConstraintsPageVisibilityCommand),
                typeof(ToggleEffectsPageVisibilityCommand),
                typeof(ToggleGlyphsPageVisibilityCommand),
                typeof(ToggleHistoryPageVisibilityCommand),
                typeof(ToggleLayersPageVisibilityCommand),
                typeof(ToggleNavigatorPageVisibilityCommand),
                typeof(ToggleParagraphPageVisibilityCommand),
                typeof(ToggleSnapshotsPageVisibilityCommand),
                typeof(ToggleStrokePageVisibilityCommand),
                typeof(ToggleStylePageVisibilityCommand),
                typeof(ToggleSwatchesPageVisibilityCommand),
                typeof(ToggleSymbolsPageVisibilityCommand),
                typeof(ToggleTextStylesPageVisibilityCommand),
                typeof(ToggleTransformPageVisibilityCommand),
                typeof(Toggle32BitPreviewPageVisibilityCommand)
            }.AsReadOnly();
        }

        /// <summary>
        /// Nine groups or popups separated by eight FlexibleSpace entries, 17 in all.
        /// CreateControls receives this workspace along with the list, and its result is wrapped
        /// read-only. Every control type used here also appears in GetAvailableToolbar.
        /// </summary>
        public override ReadOnlyCollection<WorkspaceToolbarItem> GetDefaultToolbar()
        {
            // Alignment appears here as AlignmentPopup, while the available list also offers
            // AlignmentGroup, DistributeGroup and SpaceGroup plus the separate align, distribute
            // and space buttons.
            return WorkspaceControls.CreateControls(new List<ToolbarControlType>
                {
                    ToolbarControlType.WorkspaceGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.DefaultsGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.ViewModeGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.OrderGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.TransformGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.AlignmentPopup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.SnappingGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.OperationGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.InsertionTargetGroup
                }, this).AsReadOnly();
        }

        /// <summary>
        /// Builds a larger set of control types through the same CreateControls call with this
        /// workspace. It holds whole groups, the single buttons those groups cover (for example
        /// ForwardOne through MoveToBack for ordering, Add through Divide for operations), and both
        /// spacing kinds, FlexibleSpace and Space.
        /// </summary>
        public override ReadOnlyCollection<WorkspaceToolbarItem> GetAvailableToolbar()
        {
            // The blank lines inside the initializer only group entries visually. The list itself
            // is flat, in the order written, and contains no spacing entries except the two at the
            // end.
            return WorkspaceControls.CreateControls(new List<ToolbarControlType>
                {
                    ToolbarControlType.WorkspaceGroup,
                    ToolbarControlType.DefaultsGroup,
                    ToolbarControlType.OrderGroup,
                    ToolbarControlType.AlignmentGroup,
                    ToolbarControlType.DistributeGroup,
                    ToolbarControlType.SpaceGroup,
                    ToolbarControlType.OperationGroup,
                    ToolbarControlType.InsertionTargetGroup,


                    ToolbarControlType.ForwardOne,
                    ToolbarControlType.BackOne,
                    ToolbarControlType.MoveToFront,
                    ToolbarControlType.MoveToBack,

                    ToolbarControlType.Add,
                    ToolbarControlType.Intersect,
                    ToolbarControlType.Subtract,
                    ToolbarControlType.Divide,


                    ToolbarControlType.TransformGroup,
                    ToolbarControlType.FlipHorizontal,
                    ToolbarControlType.FlipVertical,
                    ToolbarControlType.RotateClockwise,
                    ToolbarControlType.RotateAnticlockwise,

                    ToolbarControlType.AlignmentPopup,
                    ToolbarControlType.AlignLeft,
                    ToolbarControlType.AlignCentre,
                    ToolbarControlType.AlignRight,
                    ToolbarControlType.AlignTop,
                    ToolbarControlType.AlignMiddle,
                    ToolbarControlType.AlignBottom,
                    ToolbarControlType.DistributeLeft,
                    ToolbarControlType.DistributeHorizontally,
                    ToolbarControlType.DistributeRight,
                    ToolbarControlType.DistributeTop,
                    ToolbarControlType.DistributeVertically,
                    ToolbarControlType.DistributeBottom,
                    ToolbarControlType.SpaceHorizontally,
                    ToolbarControlType.SpaceVertically,

                    ToolbarControlType.SnappingGroup,
                    ToolbarControlType.ShowAssistantOptions,

                    ToolbarControlType.ViewModeGroup,

                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.Space
                }, this).AsReadOnly();
        }

        /// <summary>
        /// Eighteen entries, three of them Separator, forming four runs: select and node; fill,
        /// transparency and colour picker; pencil, pen, image placement, shapes and text; then pan
        /// and zoom. Every entry here, separator included, also appears in GetAvailableTools.
        /// </summary>
        public override ReadOnlyCollection<WorkspaceToolPaneItemId> GetDefaultTools()
        {
            // These are WorkspaceToolPaneItemId values, a different enum from the ToolType values
            // used by DefaultTool and the ToolTypes shortcuts. A tool's pane slot and its key
            // binding are therefore set in separate places.
            return new List<WorkspaceToolPaneItemId>
            {
                WorkspaceToolPaneItemId.Select,
                WorkspaceToolPaneItemId.Node,
                WorkspaceToolPaneItemId.Separator, 
                WorkspaceToolPaneItemId.Fill, 
                WorkspaceToolPaneItemId.Transparency, 
                WorkspaceToolPaneItemId.ColourPicker,
                WorkspaceToolPaneItemId.Separator, 
                WorkspaceToolPaneItemId.Pencil,
                WorkspaceToolPaneItemId.Pen, 
                WorkspaceToolPaneItemId.PlaceImage,
                WorkspaceToolPaneItemId.ShapeRectangle,
                WorkspaceToolPaneItemId.ShapeEllipse,
                WorkspaceToolPaneItemId.ShapeFlyout,
                WorkspaceToolPaneItemId.FrameText, 
                WorkspaceToolPaneItemId.ArtText, 
                WorkspaceToolPaneItemId.Separator,
                WorkspaceToolPaneItemId.Pan, 
                WorkspaceToolPaneItemId.Zoom,
            }.AsReadOnly();
        }

        /// <summary>
        /// Thirty-seven entries: fourteen general ids including TextFlyout and ShapeFlyout,
        /// twenty-two individual shape ids from ShapeRectangle to ShapeCat, and a single Separator
        /// at the end.
        /// </summary>
        public override ReadOnlyCollection<WorkspaceToolPaneItemId> GetAvailableTools()
        {
            // The order here does not follow the default pane. TextFlyout and most shape ids
            // appear only in this list, not in GetDefaultTools.
            return new List<WorkspaceToolPaneItemId>
            {
                WorkspaceToolPaneItemId.Select,
                WorkspaceToolPaneItemId.FrameText, 
                WorkspaceToolPaneItemId.ArtText, 
                WorkspaceToolPaneItemId.TextFlyout, 
                WorkspaceToolPaneItemId.Pan, 
                WorkspaceToolPaneItemId.Zoom, 
                WorkspaceToolPaneItemId.ShapeFlyout, 
                WorkspaceToolPaneItemId.Fill, 
                WorkspaceToolPaneItemId.Transparency, 
                WorkspaceToolPaneItemId.ColourPicker,
                WorkspaceToolPaneItemId.PlaceImage, 
                WorkspaceToolPaneItemId.Pencil, 
                WorkspaceToolPaneItemId.Pen, 
                WorkspaceToolPaneItemId.Node, 
                WorkspaceToolPaneItemId.ShapeRectangle, 
                WorkspaceToolPaneItemId.ShapeEllipse, 
                WorkspaceToolPaneItemId.ShapeRoundedRectangle,
                WorkspaceToolPaneItemId.ShapeTriangle, 
                WorkspaceToolPaneItemId.ShapeDiamond, 
                WorkspaceToolPaneItemId.ShapeTrapezoid, 
                WorkspaceToolPaneItemId.ShapePolygon, 
                WorkspaceToolPaneItemId.ShapeStar, 
                WorkspaceToolPaneItemId.ShapeDoubleStar, 
                WorkspaceToolPaneItemId.ShapePie, 
                WorkspaceToolPaneItemId.ShapeDonut, 
                WorkspaceToolPaneItemId.ShapeArrow,
                WorkspaceToolPaneItemId.ShapeCog,
                WorkspaceToolPaneItemId.ShapeCloud,
                WorkspaceToolPaneItemId.ShapeCalloutRoundRect,
                WorkspaceToolPaneItemId.ShapeCalloutEllipse,
                WorkspaceToolPaneItemId.ShapeCrescent,
                WorkspaceToolPaneItemId.ShapeSegment,
                WorkspaceToolPaneItemId.ShapeSquareStar,
                WorkspaceToolPaneItemId.ShapeTear,
                WorkspaceToolPaneItemId.ShapeHeart,
                WorkspaceToolPaneItemId.ShapeCat,
                WorkspaceToolPaneItemId.Separator
            }.AsReadOnly();
        }
    }
}
