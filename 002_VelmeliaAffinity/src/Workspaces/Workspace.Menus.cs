/*
 * Builds the menu trees that the workspaces put in their menu bars. Each tree is a
 * WorkspaceMenuItem whose Items list holds the entries in the order they are shown. Every call
 * creates new item objects and new lists, so two callers never share entries, and a workspace may
 * change the tree it gets without touching anyone else's. Command entries are made from a command
 * type only: the command is looked up through the command service the first time the entry's
 * Command or Text is read, not while the tree is built. CreateTextMenu calls the submenu builders
 * in turn, so overriding one of the virtual builders also changes the Text menu.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Commands;
using System.Collections.Generic;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// The menus and submenus that the workspaces share: each call builds a new tree. A workspace
    /// that offers more (the layout workspaces' text menu, for example) overrides the virtual ones.
    /// A submenu holds the commands of the program that belong to it; where the program has none
    /// for it (paragraph leading, vertical alignment), the submenu stands empty.
    /// </summary>
    public partial class Workspace
    {
        #region File

        /// <summary>
        /// The workspaces (personas) of the program, one entry each.
        /// </summary>
        protected WorkspaceMenuItem CreatePersonasMenu()
        {
            // The submenu's one child is a WorkspacePersonasMenuItems, so what the Personas
            // submenu lists is decided by that type rather than by this list.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Personas, new List<WorkspaceMenuItem>
            {
                new WorkspacePersonasMenuItems()
            });
        }

        /// <summary>
        /// The documents made from several images: panorama, stacks, HDR and focus merges, and
        /// batch jobs.
        /// </summary>
        protected WorkspaceMenuItem CreateNewImageProcessMenu()
        {
            // Each typeof entry leaves its own text null, so the Text getter falls back to the
            // command's MenuText, and reading it resolves the command. The separator splits the
            // five new-document entries from the batch job entry.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NewImageProcess, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(NewPanoramaDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewStackDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewAstrophotographyStackDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewHDRMergeDocumentCommand)),
                new WorkspaceMenuItem(typeof(NewFocusMergeDocumentCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(NewBatchJobCommand)),
            });
        }

        #endregion

        #region Edit

        /// <summary>
        /// The Edit menu of the workspaces that build their own menu bar.
        /// </summary>
        protected WorkspaceMenuItem CreateEditMenu()
        {
            // Undo and Redo are DynamicWorkspaceMenuItem, whose IsDynamic is true, while the rest
            // are plain entries. Like any typeof entry, their text is read from Command.MenuText
            // whenever Text is asked for. The three separators make four groups: history,
            // selection, the clipboard with delete, and preferences.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit, new List<WorkspaceMenuItem>
            {
                new DynamicWorkspaceMenuItem(typeof(UndoCommand)),
                new DynamicWorkspaceMenuItem(typeof(RedoCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(SelectAllCommand)),
                new WorkspaceMenuItem(typeof(DeselectCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(CutCommand)),
                new WorkspaceMenuItem(typeof(CopyCommand)),
                new WorkspaceMenuItem(typeof(PasteCommand)),
                new WorkspaceMenuItem(typeof(DeleteObjectsCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(PreferencesCommand)),
            });
        }

        #endregion

        #region Text

        /// <summary>
        /// The Text menu: character and paragraph formatting, text styles, special characters and
        /// spelling.
        /// </summary>
        protected virtual WorkspaceMenuItem CreateTextMenu()
        {
            // The order of the calls is the order of the menu: the six character submenus, then
            // alignment, leading and vertical alignment, then text styles, insert character and
            // spelling, with each block split off by a separator and the special characters entry
            // last. Baseline and capitalisation come from virtual builders, so a workspace that
            // overrides only those still gets its own versions here without overriding
            // CreateTextMenu.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Text, new List<WorkspaceMenuItem>
            {
                CreateCharacterTraitsSubmenu(),
                CreateSizeSubmenu(),
                CreateSpacingSubmenu(),
                CreateLigaturesSubmenu(),
                CreateBaselineSubmenu(),
                CreateCapitalisationSubmenu(),
                new WorkspaceMenuSeparator(),
                CreateAlignmentSubmenu(),
                CreateParagraphLeadingSubmenu(),
                CreateVerticalAlignmentSubmenu(),
                new WorkspaceMenuSeparator(),
                CreateTextStylesSubMenu(),
                new WorkspaceMenuSeparator(),
                CreateInsertCharacterSubmenu(),
                new WorkspaceMenuSeparator(),
                CreateSpellingSubMenu(),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ShowSpecialCharactersCommand)),
            });
        }

        /// <summary>
        /// Bold and italic first, then the three underline states and the three strikeout states,
        /// each set of states split off by a separator.
        /// </summary>
        protected WorkspaceMenuItem CreateCharacterTraitsSubmenu()
        {
            // The two-argument constructor keeps the given list object as Items. Adding to that
            // list afterwards raises no event, whereas assigning a new list to Items raises
            // PropertyChanged and ItemsChanged.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Character_Traits, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(BoldCommand)),
                new WorkspaceMenuItem(typeof(ItalicCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(NoneUnderlineCommand)),
                new WorkspaceMenuItem(typeof(SingleUnderlineCommand)),
                new WorkspaceMenuItem(typeof(DoubleUnderlineCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(NoneStrikeoutCommand)),
                new WorkspaceMenuItem(typeof(SingleStrikeoutCommand)),
                new WorkspaceMenuItem(typeof(DoubleStrikeoutCommand)),
            });
        }

        /// <summary>
        /// Two entries with no separator between them: increase and decrease of the font size.
        /// </summary>
        protected WorkspaceMenuItem CreateSizeSubmenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Size, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(IncreaseFontSizeCommand)),
                new WorkspaceMenuItem(typeof(DecreaseFontSizeCommand)),
            });
        }

        /// <summary>
        /// The two fixed settings, default and none, sit above the separator, and the four steps
        /// (tighten, tighten more, loosen, loosen more) sit below it.
        /// </summary>
        protected WorkspaceMenuItem CreateSpacingSubmenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Spacing, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(UseDefaultSpacingCommand)),
                new WorkspaceMenuItem(typeof(UseNoneSpacingCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(TightenSpacingCommand)),
                new WorkspaceMenuItem(typeof(TightenSpacingMoreCommand)),
                new WorkspaceMenuItem(typeof(LoosenSpacingCommand)),
                new WorkspaceMenuItem(typeof(LoosenSpacingMoreCommand)),
            });
        }

        /// <summary>
        /// Default, all and none ligature entries in one group with no separator.
        /// </summary>
        protected WorkspaceMenuItem CreateLigaturesSubmenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Ligatures, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(UseDefaultLigaturesCommand)),
                new WorkspaceMenuItem(typeof(UseAllLigaturesCommand)),
                new WorkspaceMenuItem(typeof(UseNoneLigaturesCommand)),
            });
        }

        /// <summary>
        /// Virtual and called from CreateTextMenu, so an override also replaces the Baseline
        /// submenu of the inherited Text menu.
        /// </summary>
        protected virtual WorkspaceMenuItem CreateBaselineSubmenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Baseline, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(UseDefaultBaselineCommand)),
                new WorkspaceMenuItem(typeof(UseSuperscriptBaselineCommand)),
                new WorkspaceMenuItem(typeof(UseSubscriptBaselineCommand)),
            });
        }

        /// <summary>
        /// Virtual like the baseline builder. Its three entries are none, small caps and all caps,
        /// in that order.
        /// </summary>
        protected virtual WorkspaceMenuItem CreateCapitalisationSubmenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Capitalisation, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(NoneCapsCommand)),
                new WorkspaceMenuItem(typeof(SmallCapsCommand)),
                new WorkspaceMenuItem(typeof(AllCapsCommand)),
            });
        }

        /// <summary>
        /// Left, centre and right alignment sit above the separator, and the four justify variants
        /// sit below it.
        /// </summary>
        protected WorkspaceMenuItem CreateAlignmentSubmenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Alignment, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(TextAlignLeftCommand)),
                new WorkspaceMenuItem(typeof(TextAlignCentreCommand)),
                new WorkspaceMenuItem(typeof(TextAlignRightCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(TextAlignJustifyLeftCommand)),
                new WorkspaceMenuItem(typeof(TextAlignJustifyCentreCommand)),
                new WorkspaceMenuItem(typeof(TextAlignJustifyRightCommand)),
                new WorkspaceMenuItem(typeof(TextAlignJustifyAllCommand)),
            });
        }

        /// <summary>
        /// The program has no leading commands: the submenu stands empty.
        /// </summary>
        protected WorkspaceMenuItem CreateParagraphLeadingSubmenu()
        {
            // An empty list is passed rather than null. Items therefore stays non-null, which
            // marks a submenu, and the entry has no command type, so it is treated as a submenu
            // with no children rather than as a command entry.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ParagraphLeading, new List<WorkspaceMenuItem>());
        }

        /// <summary>
        /// The program has no vertical alignment commands: the submenu stands empty.
        /// </summary>
        protected WorkspaceMenuItem CreateVerticalAlignmentSubmenu()
        {
            // Built the same way as the leading submenu: Items is an empty but non-null list and
            // there is no command.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VerticalAlignment, new List<WorkspaceMenuItem>());
        }

        /// <summary>
        /// The entry that shows the text styles page sits above the separator; import, save as
        /// default and delete unused styles sit below it.
        /// </summary>
        protected WorkspaceMenuItem CreateTextStylesSubMenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TextStyles, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(ShowTextStylesPageCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ImportTextStylesCommand)),
                new WorkspaceMenuItem(typeof(SaveTextStylesAsDefaultCommand)),
                new WorkspaceMenuItem(typeof(DeleteUnusedStylesCommand)),
            });
        }

        /// <summary>
        /// Characters are inserted from the glyphs page.
        /// </summary>
        protected WorkspaceMenuItem CreateInsertCharacterSubmenu()
        {
            // Built from the same show-glyphs-page command type as
            // CreateInsertSpecialCharacterSubmenu; only the title key differs.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_InsertCharacter, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(ShowGlyphsPageCommand)),
            });
        }

        /// <summary>
        /// The special characters of the text context menu: those of the glyphs page.
        /// </summary>
        public virtual WorkspaceMenuItem CreateInsertSpecialCharacterSubmenu()
        {
            // Public and virtual, unlike the other text builders, and not called by
            // CreateTextMenu. Its one entry has the same command type as the Insert Character
            // submenu, under a different title.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Insert_Special_Character, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(ShowGlyphsPageCommand)),
            });
        }

        /// <summary>
        /// Check spelling, then ignore and learn for the misspelt word; the spelling options come
        /// after a separator.
        /// </summary>
        protected WorkspaceMenuItem CreateSpellingSubMenu()
        {
            // Ignore is the Context variant of its command, used here in the main menu as well.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Spelling, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(CheckSpellingCommand)),
                new WorkspaceMenuItem(typeof(ContextIgnoreMisspeltWordCommand)),
                new WorkspaceMenuItem(typeof(LearnMisspeltWordCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ShowSpellingOptionsCommand)),
            });
        }

        #endregion

        #region Window

        /// <summary>
        /// The studio and its presets, the arrangement of the document windows, and a toggle for
        /// each studio page, grouped by what the pages are for.
        /// </summary>
        protected WorkspaceMenuItem CreateWindowMenu()
        {
            // Three nested submenus come first: studio position and reset, studio presets, and
            // window arrangement. Six page toggles then sit directly in the Window menu between
            // two separators, and four submenus hold the other toggles grouped as content, design,
            // image processing, and text and layout. The stock and EPUB entries are instances of
            // their own item classes, not typeof entries. SetGestureText walks m_items
            // recursively, so one shortcut map applied to this menu reaches the toggles two levels
            // down.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Window, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Studio, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ShowLeftStudioCommand)),
                    new WorkspaceMenuItem(typeof(ShowRightStudioCommand)),
                    new WorkspaceMenuItem(typeof(ShowTopStudioCommand)),
                    new WorkspaceMenuItem(typeof(ShowBottomStudioCommand)),
                    new WorkspaceMenuItem(typeof(HideStudioCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ResetStudioCommand)),
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Studio_Presets, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(AddStudioPresetCommand)),
                    new WorkspaceMenuItem(typeof(ManageStudioPresetsCommand)),
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Window_Arrange, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(DockAllWindowsCommand)),
                    new WorkspaceMenuItem(typeof(FloatAllWindowsCommand)),
                }),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ToggleLayersPageVisibilityCommand)),
                new WorkspaceMenuItem(typeof(ToggleHistoryPageVisibilityCommand)),
                new WorkspaceMenuItem(typeof(ToggleNavigatorPageVisibilityCommand)),
                new WorkspaceMenuItem(typeof(ToggleTransformPageVisibilityCommand)),
                new WorkspaceMenuItem(typeof(ToggleInfoPageVisibilityCommand)),
                new WorkspaceMenuItem(typeof(ToggleSnapshotsPageVisibilityCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Window_Content, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ToggleAssetsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleBrushesPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleLibraryPageVisibilityCommand)),
                    new ToggleStockPageVisibilityMenuItem(),
                    new WorkspaceMenuItem(typeof(ToggleSymbolsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleLinksPageVisibilityCommand)),
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Window_Design, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ToggleAppearancePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleColourPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleSwatchesPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleStrokePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleEffectsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleStylePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleConstraintsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleLayerStatePageVisibilityCommand)),
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Window_ImageProcessing, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ToggleAdjustmentPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleChannelsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleHistogramPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleScopePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleEXIFPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleMacroPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleBatchPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(Toggle32BitPreviewPageVisibilityCommand)),
                }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Window_TextAndLayout, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ToggleCharacterPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleParagraphPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleTextStylesPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleTypographyPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleGlyphsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleTextFramePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleFindAndReplacePageVisibilityCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(TogglePagesPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleTablePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleTableFormatPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleAnchorsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleHyperlinkPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleFieldsPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleTocPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleIndexPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleNotesPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleCrossReferencePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleReadingOrderPageVisibilityCommand)),
                    new ToggleEPUBPageVisibilityMenuItem(),
                    new WorkspaceMenuItem(typeof(ToggleBooksPageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(ToggleDataMergePageVisibilityCommand)),
                    new WorkspaceMenuItem(typeof(TogglePreflightPageVisibilityCommand)),
                }),
            });
        }

        #endregion

        #region Help

        /// <summary>
        /// The program's learning material, its web pages and its version.
        /// </summary>
        protected WorkspaceMenuItem CreateHelpMenu()
        {
            // Three groups split by separators: welcome, quick start, tutorials, what's new and
            // creative sessions; then support forums, add-ons and SDK documentation; then the
            // update check and the about dialog.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Help, new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(ShowWelcomeDialogCommand)),
                new WorkspaceMenuItem(typeof(ShowQuickStartCommand)),
                new WorkspaceMenuItem(typeof(ShowTutorialsCommand)),
                new WorkspaceMenuItem(typeof(ShowWhatsNewCommand)),
                new WorkspaceMenuItem(typeof(ShowCreativeSessionsCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ShowSupportForumsCommand)),
                new WorkspaceMenuItem(typeof(ShowAddonsCommand)),
                new WorkspaceMenuItem(typeof(ShowSdkDocumentationCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(CheckForUpdatesCommand)),
                new WorkspaceMenuItem(typeof(ShowAboutDialogCommand)),
            });
        }

        /// <summary>
        /// The pages that beta builds show to look into the program: the graphics page.
        /// </summary>
        protected WorkspaceMenuItem CreateDebugMenu()
        {
            // The title is a string literal instead of a StringTable entry, so it reads the same
            // in every language.
            return new WorkspaceMenuItem("Debug", new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(typeof(ToggleGpuPageVisibilityCommand)),
            });
        }

        #endregion
    }
}
