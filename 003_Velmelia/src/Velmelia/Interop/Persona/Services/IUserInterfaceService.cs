/*
 * Declares the service through which the program opens its user interface: modal dialogs, message
 * boxes, file pickers, editors, popups and help. Dialogs that edit a data source take it in and
 * return a bool; others return a MessageChoice, a path string or a result object, and a few hand
 * results back through ref parameters. For the add-pages, delete-master-pages and
 * go-to-master-page dialogs a caller can get the data source from a Create method and pass it to
 * the matching Show method. Each bool return is marked to marshal as one byte, and so are most
 * bool parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Data.Home;
using Velmelia.Interop.Persona.Models;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Colours;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Derives from IService. The members only declare signatures, so changing one means changing
    /// every implementation and every unmanaged caller bound to its layout.
    /// </summary>
    public interface IUserInterfaceService : IService
    {
        void Shutdown();
        /// <summary>
        /// Both managers come back typed as object, so callers must cast them to the type they
        /// expect.
        /// </summary>
        object GetSnappingManager();
        object GetAlignmentManager();
        void ShowBenchmarkDialog();

        /// <summary>
        /// The attribute fixes the bool result at one byte for unmanaged callers; without it the
        /// wider default bool marshalling would apply.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool ShowBrowser(string url, string errorCaption);
        void ShowViewer(string pathName);
        void ShowDocumentMetadataDialog();
        [return: MarshalAs(UnmanagedType.U1)] bool ShowPageSetupDialog(PageSetupDataSource dataSource);
        /// <summary>
        /// These Create methods hand out the data sources that ShowAddPagesDialog,
        /// ShowDeleteMasterPagesDialog and ShowGotoMasterPageDialog take; the other page dialogs
        /// below have no factory in this interface.
        /// </summary>
        AddPagesDataSource CreateAddPagesDialogDataSource();
        DeleteMasterPagesDataSource CreateDeleteMasterPagesDataSource();
        GotoMasterPageDataSource CreateGotoMasterPageDataSource();

        [return: MarshalAs(UnmanagedType.U1)] bool ShowAddPagesDialog(AddPagesDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowCopyMovePagesDialog(CopyMovePagesDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowMergeDocumentDialog(MergeDocumentDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowAddMasterPagesDialog(AddMasterPagesDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowDeletePagesDialog(DeletePagesDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowDeleteMasterPagesDialog(DeleteMasterPagesDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowGotoPageDialog(GotoPageDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowGotoMasterPageDialog(GotoMasterPageDataSource dataSource);
        /// <summary>
        /// These dialogs return their data source as the result instead of taking one in.
        /// </summary>
        NewBatchJobDialogDataSource ShowNewBatchJobDialog();
        INewFocusMergeDocumentDialogDataSource ShowNewFocusMergeDocumentDialog();
        NewHDRMergeDocumentDialogDataSource ShowNewHDRMergeDocumentDialog();
        NewPanoramaDocumentDialogDataSource ShowNewPanoramaDocumentDialog();
        NewStackDocumentDialogDataSource ShowNewStackDocumentDialog();
        NewPatternLayerDialogDataSource ShowNewPatternLayerDialog();
        /// <summary>
        /// One overload names the page to open first by its Type; the other takes no page.
        /// </summary>
        void ShowPreferencesDialog(Type initialPage);
        void ShowPreferencesDialog();
        /// <summary>
        /// contentsOnly and resampleChoice are passed by ref, so the caller's variables carry the
        /// starting values in and carry out whatever the dialog leaves in them.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool ShowRasteriseDialog(ref bool contentsOnly, ref int resampleChoice, [MarshalAs(UnmanagedType.U1)]bool bEnableLayerFX, [MarshalAs(UnmanagedType.U1)]bool bEnableResampling);
        /// <summary>
        /// Each gets the model names, the index to start on and a thumbnail, and answers with an
        /// int.
        /// </summary>
        int ShowDecomposeLayerDialog(List<string> models, int defaultIndex, BitmapSource thumbnail);
        int ShowLayerToModelDialog(List<string> models, int defaultIndex, BitmapSource thumbnail);

        void ShowStartup();
        void ShowWelcome();
        void ShowNewDocumentDialogWithCategory(HomePageType cat);
        void ShowNewDocumentDialog();
        void CloseNewDocumentDialog();
        void ShowNewDocumentDialogWithUserStatus();
        void ShowNewDocumentDialogWithUserStatus(WebServicesPackUninstallationArgs packToHighlightForUninstallation);

        void ShowLinkAffinityIdDialog([MarshalAs(UnmanagedType.U1)]bool showLegacyPurchasesDialogOnSuccess);
        void ShowLegacyPurchasesDialog();
        void ShowLegacyPurchasesDialogForStorePackUninstallation(WebServicesPackUninstallationArgs packToHighlightForUninstallation);

        /// <summary>
        /// Returns a wrapper of load options for the given PDF path, whereas the DWG dialog below
        /// fills the data source it is given and returns a bool.
        /// </summary>
        LoadDocumentOptionsWrapper ShowPdfImportOptionsDialog(string pathname);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowDwgImportOptionsDialog(DwgImportOptionsDataSource dataSource);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowPasteSpecialDialog(IPasteSpecialDataSource dataSource);

        /// <summary>
        /// Both flags marshal as one byte, and the answer is a single MessageChoice value.
        /// </summary>
        MessageChoice ShowSaveDocumentMessage(string title, [MarshalAs(UnmanagedType.U1)] bool bWasAbandoned, [MarshalAs(UnmanagedType.U1)] bool applyToAll);
        /// <summary>
        /// These save and open dialogs return the chosen path as a string instead of a bool.
        /// </summary>
        string ShowSaveTemplateDialog(string defaultName, string initialPath);
        string ShowSaveDocumentDialog(string defaultName, string initialPath);
        string ShowOpenDocumentDialog();
        string ShowOpenDocumentOrTemplateDialog();

        MessageChoice ShowError(string title, string caption);
        /// <summary>
        /// This ShowMessage overload takes MessageButton objects. The others take string captions
        /// through params, so a call may list any number of captions, or none at all.
        /// </summary>
        MessageChoice ShowMessage(string caption, string description, MessageIcon icon, IEnumerable<MessageButton> buttoncaptions);
        /// <summary>
        /// choice and closeChoice are MessageChoice values, and MessageChoice is a set of bits, so
        /// one value can combine several choices: YesNoCancel is 0x04 | 0x08 | 0x02 = 0x0E.
        /// </summary>
        MessageChoice ShowMessage(string caption, string description, MessageChoice choice, MessageIcon icon, MessageChoice closeChoice,
                                  params string[] buttoncaptions);
        /// <summary>
        /// Adds an Orientation so the buttons can be laid out horizontally or vertically.
        /// </summary>
        MessageChoice ShowMessage(string caption, string description, MessageChoice choice, MessageIcon icon, MessageChoice closeChoice,
                                  Orientation buttonArrangement, params string[] buttoncaptions);
        MessageChoice ShowMessage(string caption, string description, MessageChoice choice, MessageIcon icon, params string[] buttoncaptions);
        /// <summary>
        /// Takes an ImageSource for the icon instead of a MessageIcon value, so any image can be
        /// shown.
        /// </summary>
        MessageChoice ShowMessage(string caption, string description, MessageChoice choice, ImageSource icon, params string[] buttoncaptions);
        /// <summary>
        /// A message that only informs: it has the OK button alone.
        /// </summary>
        MessageChoice ShowMessage(string caption, string description);

        /// <summary>
        /// The caller's Func receives ItemNameValidationArgs and returns a bool; the dialog returns
        /// the name as a string.
        /// </summary>
        string ShowItemNameDialog(string title, string caption, string initialValue, Func<ItemNameValidationArgs, bool> validationFunc);
        string ShowOneTimePasswordDialog();
        ReplaceItem ShowReplaceItemDialog(List<ReplaceItem> items, string title, string caption, string warning);
        /// <summary>
        /// The validator receives a CategoryAndItemName, which is also the type the method returns.
        /// </summary>
        CategoryAndItemName ShowItemNameWithCategoriesDialog(List<CategoryWithData> categories, string title, string caption, string initialValue,
                                                             Func<CategoryAndItemName, bool> validator);

        MessageChoice ShowWarningWithSuppressionOption(string caption, string description, string suppressionCaption);
        MessageChoice ShowWarningWithSuppressionOption(string caption, string description);

        MessageChoice ShowYesNoAlwaysNeverQuestion(string caption, string description);

        /// <summary>
        /// There are five ShowOpenFileDialog overloads. These two return a bool and deliver the
        /// chosen names through the ref array, while the three below return one path as a string.
        /// Each gives its filter either as a list of extensions or as a FileTypes.Filter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool ShowOpenFileDialog(ref string[] filenames,
                                                                      Window window,
                                                                      List<string> extensions,
                                                                      [MarshalAs(UnmanagedType.U1)] bool checkPathExists,
                                                                      string initialDir);

        [return: MarshalAs(UnmanagedType.U1)] bool ShowOpenFileDialog(ref string[] filenames,
                                                                      Window window,
                                                                      FileTypes.Filter filter,
                                                                      [MarshalAs(UnmanagedType.U1)] bool checkPathExists,
                                                                      string initialDir);

        string ShowOpenFileDialog(Window window,
                                  List<string> extensions,
                                  [MarshalAs(UnmanagedType.U1)] bool checkPathExists,
                                  string initialDir);

        string ShowOpenFileDialog(Window window,
                                  List<string> extensions,
                                  [MarshalAs(UnmanagedType.U1)] bool checkPathExists,
                                  string title,
                                  string initialDir,
                                  string originalFilename);

        string ShowOpenFileDialog(Window window,
                                  FileTypes.Filter filter,
                                  [MarshalAs(UnmanagedType.U1)] bool checkPathExists,
                                  string initialDir);
        
        /// <summary>
        /// initialDir is passed by ref, so the caller can keep whatever folder the dialog leaves in
        /// it and reuse it on the next call.
        /// </summary>
        string ShowSaveFileDialog(Window window,
                                  List<string> extensions,
                                  string defaultName,
                                  ref string initialDir,
                                  string title);

        /// <summary>
        /// The same as the overload above, with a filterDescription placed before the extension
        /// list.
        /// </summary>
        string ShowSaveFileDialog(Window window,
                                  string filterDescription,
                                  List<string> extensions,
                                  string defaultName,
                                  ref string initialDir,
                                  string title);
        
        /// <summary>
        /// paths is passed by ref, so the chosen paths come back through it alongside the bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool ShowOpenPlaceFileDialog(ref string[] paths);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowOpenBitmapDialog(Window window, ref string path);

        void ShowBrushEditorDialog(IBrushGalleryManager mgr, IRasterBrushDataSource ds);
        void ShowBrushEditorDialog(IBrushGalleryManager mgr, [MarshalAs(UnmanagedType.U1)] bool updateOriginalBrush);
        [return: MarshalAs(UnmanagedType.U1)] bool IsBrushEditorDialogVisible();

        void ShowSwitchDocumentDialog([MarshalAs(UnmanagedType.U1)] bool reverse);

        /// <summary>
        /// Five one-byte flags and the int radius are passed separately in this order: isShowing,
        /// isDragging, isPicking, radius, canceled, useMagnification. Callers must keep that order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool ShowColourPicker([MarshalAs(UnmanagedType.U1)] bool isShowing,
                                                                    [MarshalAs(UnmanagedType.U1)] bool isDragging,
                                                                    [MarshalAs(UnmanagedType.U1)] bool isPicking,
                                                                    int radius,
                                                                    [MarshalAs(UnmanagedType.U1)] bool canceled,
                                                                    [MarshalAs(UnmanagedType.U1)] bool useMagnification);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowRenameLayerDialog();
        [return: MarshalAs(UnmanagedType.U1)] bool ShowPasswordEntryDialog(PasswordEntryDataSource dataSource);
        void ShowReflectedTabStopEditor(IDocumentView view, PopupDataSourceWithReflection dataSource);
        void ShowReflectedFontVariationsPopup(IDocumentView view, FontVariationsPopupDataSource dataSource);
        void ShowAddCaptionDialog(CaptionControllerDataSource dataSource);

        /// <summary>
        /// The only property in this interface; it has a setter as well as a getter, so callers can
        /// both read and replace the last picked Colour.
        /// </summary>
        Colour LastPickedColour { get; set; }
        [return: MarshalAs(UnmanagedType.U1)] bool ShowExportListConflictsDialog(List<FileRec> files);
        /// <summary>
        /// Three export overloads take a Document with two id strings, a BookEntry, or a Document
        /// alone, and each returns an ExportModel.
        /// </summary>
        ExportModel ShowExportDialog(Document document, string brandKitId, string brandKitAssetCategoryKitId);
        ExportModel ShowExportDialog(BookEntry bookEntry);
        ExportModel ShowExportDialog(Document document);
        void ShowExportStoryDialog();
        PrintDocumentDialogModel ShowPrintDialog(BookEntry bookEntry);
        string ShowSavePrintProfileDialog(Window window);
        string ShowOpenPrintProfileDialog(Window window);
        void DisplayContextMenuForSelection(IDocumentView view, ContextMenuType type, int index, [MarshalAs(UnmanagedType.U1)] bool bVal);
        /// <summary>
        /// Takes a Colour and returns a Colour, so the caller must use the returned value.
        /// </summary>
        Colour ConfigureGlobalColour(SwatchPaletteDataSource dataSource, Colour colour);
        void ShowCreatePaletteFromImageDialog();
        void ShowTabStopEditor(IDocumentView view, TabStopsSink sink, int index);
        void ShowTOCStyleEditor(IDocumentView view, TOCStyleSink sink);

        void ShowProductKeyDialog(InteropAcquireLicenceState state);
        void ShowAnalyticsConsentPrompt();
        [return: MarshalAs(UnmanagedType.U1)] bool ShowOnboarding([MarshalAs(UnmanagedType.U1)] bool allowAnalytics);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowLearn(SampleHomeItem item);
        void ShowThirdParty();

        [return: MarshalAs(UnmanagedType.U1)] bool ShowTableFormatEditor(TableFormatDataSource format);

        void ShowSetHyperlinkCommand(HyperlinkPropertiesDataSource source);
        void ShowReplaceFontDialog(ReplaceFontControllerDataSource dataSource);
        void ShowCrossReferenceEditorDialog(CrossReferenceEditorDataSource source);
        void ShowCrossReferenceStringsEditorDialog(CrossReferenceStringsEditorDataSource source);
        void ShowInsertAnchorDialog(InsertAnchorDialogDataSource source);
        void ShowBookPageNumberOptionsDialog(BooksPageOptionsDataSource source);
        [return: MarshalAs(UnmanagedType.U1)] bool ShowSynchronizeChaptersDialog(SynchronizeChaptersDataSource source);

        [return: MarshalAs(UnmanagedType.U1)] bool RunModalScriptedDialog(ScriptedDialogDataSource source);
        void EditScriptInTabbedEditor(ScriptDocument document);
        /// <summary>
        /// Names the script by an unsigned leafUid, not by the ScriptDocument that
        /// EditScriptInTabbedEditor takes.
        /// </summary>
        void ReloadScriptInTabbedEditor(uint leafUid);
        ScriptDetailsResult ShowScriptDetailsDialog(string caption, string confirmText, string initialName, string initialDescription, List<WritableScriptCategory> categories, int preferredCategoryIndex);

        /// <summary>
        /// CreateShortcut builds an IShortcut from a WPF Key and ModifierKeys, and
        /// GetShortcutConflicts returns a string for an IShortcut, so a caller can create a
        /// shortcut first and then check it.
        /// </summary>
        string GetShortcutConflicts(IShortcut shortcut);
        IShortcut CreateShortcut(Key key, ModifierKeys mod);

        /// <summary>
        /// The first overload takes the format by value. The second takes the format, black point
        /// compensation and rendering intent by ref, so the dialog can change the caller's values,
        /// and it takes a ColourProfiles value.
        /// </summary>
        ColourProfile BrowseForICCProfile(RasterFormat format, ColourProfile curProfile, string OKText);
        ColourProfile BrowseForICCProfile(ref RasterFormat format, ref bool blackPointCompensation, ref int renderingIntent, Velmelia.Interop.Persona.UserInterface.ColourProfiles curProfile, string OKText);

        [return: MarshalAs(UnmanagedType.U1)] bool ShowMacroSelectLayerDialog(MacroSelectLayerDataSource dataSource);
        void ShowFieldEditor();
        void ConvertTextToField();
        void ShowTableSortOptionsDialog();

        void ShowPreflightPage();
        void TogglePreflightPage();

        void ShowBooksPage();
        void ShowManageStudioPresetsDialog();
        [return: MarshalAs(UnmanagedType.U1)] bool ShowOpenAssetLoginDialog(OpenAssetLoginDataSource dataSource);

        [return: MarshalAs(UnmanagedType.U1)] bool ShowExportLUTDialog(ExportLUTDataSource ds);
        void ShowAssistantOptions();
        void ShowDevelopAssistantOptions();
        void ShowMachineLearningOptions();
        void ShowScriptingOptions();
        void ShowTeamSwitcherDialog();
        void Help();
        void ShowHelp(string topic);
        void ShowHelp();
        void ShowSpotlightSearch();
        void ShowSyncStudiosDialog(SyncStudiosDataSource dataSource);

        /// <summary>
        /// Places a popup relative to placementTarget using a WPF PlacementMode and a Point; the
        /// data source is typed as object and the content template is named by a string.
        /// </summary>
        void ShowFrameworkPopup(UIElement placementTarget, PlacementMode placementMode, Point pt, object dataSource, string contentTemplate);
    };
}
