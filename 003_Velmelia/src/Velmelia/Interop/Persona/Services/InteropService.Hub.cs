/*
 * Keeps one multicast delegate field per engine notification and exposes three of those fields as
 * events. Their add and remove accessors rebuild the field with Delegate.Combine or
 * Delegate.Remove while holding the lock on this instance. The public methods each pass one
 * request to InteropEngine. Before doing so they screen out a null document or view, or an empty
 * file list, and return false, null or nothing in those cases. The two dialog methods block the
 * calling thread until the user closes the dialog. They turn a cancel into null or false rather
 * than into an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// The hub's subscriber lists, the events that no other part of the class declares, and the
    /// requests that it hands to the engine.
    /// </summary>
    public partial class InteropService
    {
        #region Subscribers

        /// <summary>
        /// Each field holds the invocation list for one notification: null while nobody listens,
        /// otherwise a multicast delegate whose handlers run in the order they were added.
        /// Delegate.Combine and Delegate.Remove treat null as an empty list. Combine(null, h) gives
        /// h, and removing the last handler gives null back, so any code that invokes one of these
        /// fields must allow for null.
        /// </summary>
        private ArchiveOffliningFailedNotificationHandler archiveOffliningFailedHandler;
        private ArchiveOffliningProgressNotificationHandler archiveOffliningProgressHandler;
        private ArtboardOriginChangedNotificationHandler artboardOriginChangedHandler;
        private BaselineGridChangedNotificationHandler baselineGridChangedHandler;
        private BatchJobEndedNotificationHandler batchJobEndedHandler;
        private BeginLoadProgressNotificationHandler beginLoadProgressHandler;
        private BeginProgressNotificationHandler beginProgressHandler;
        private BookChangedNotificationHandler bookChangedHandler;
        private BookChapterInclusionChangedNotificationHandler bookChapterInclusionChangedHandler;
        /// <summary>
        /// Field names do not always match their delegate types. This one holds a
        /// CloudSvcsBoundContentChangedHandler, and several other CloudSvcs types are stored under
        /// names without that prefix, so trace a notification by its type rather than by the field
        /// name.
        /// </summary>
        private CloudSvcsBoundContentChangedHandler boundContentChangedHandler;
        /// <summary>
        /// Fields ending in Subscribers play the same role as those ending in Handler; the suffix
        /// makes no difference anywhere in this code.
        /// </summary>
        private BrushNewSelectionNotificationHandler brushNewSelectionSubscribers;
        private ChapterChangedNotificationHandler chapterChangedHandler;
        private ChooseBitmapFileNotificationHandler chooseBitmapFileHandler;
        private ChooseFolderNotificationHandler chooseFolderHandler;
        private CloseDocumentNotificationHandler closeDocumentHandler;
        private CloudSvcsAuthSessionStartedHandler cloudSvcsAuthSessionStartedSubscribers;
        private CloudSvcsAuthStatusChangedHandler cloudSvcsAuthStatusChangedSubscribers;
        private CloudSvcsBeginSessionCompleteHandler cloudSvcsBeginSessionCompleteSubscribers;
        private CloudSvcsBeginSessionFailedHandler cloudSvcsBeginSessionFailedSubscribers;
        private CloudSvcsEndSessionCompleteHandler cloudSvcsEndSessionCompleteSubscribers;
        private CloudSvcsEndSessionFailedHandler cloudSvcsEndSessionFailedSubscribers;
        private CloudSvcsGetAuthUrlFailedHandler cloudSvcsGetAuthUrlFailedSubscribers;
        private CloudSvcsGetAuthUrlSucceededHandler cloudSvcsGetAuthUrlSucceededSubscribers;
        private CloudSvcsPingFailedHandler cloudSvcsPingFailedSubscribers;
        private CloudSvcsSettingChangedHandler cloudSvcsSettingChangedSubscribers;
        private CloudSvcsVerifySessionCompleteHandler cloudSvcsVerifySessionCompleteSubscribers;
        private CloudSvcsVerifySessionFailedHandler cloudSvcsVerifySessionFailedSubscribers;
        private CollectionsReportNotificationHandler collectionsReportHandler;
        private ColourContextChangedNotificationHandler colourContextHandler;
        private ColourPickerPreviewUpdateNotificationHandler colourPickerPreviewHandler;
        private CloudSvcsConnectivityCheckResultHandler connectivityCheckResultHandler;
        private ConstraintsChangedNotificationHandler constraintsChangedHandler;
        private CloudSvcsContentBindingsAddedHandler contentBindingsAddedHandler;
        private CloudSvcsContentBindingsRemovedHandler contentBindingsRemovedHandler;
        private CloudSvcsContentChangedHandler contentChangedHandler;
        private CloudSvcsContentDownloadCancelledHandler contentDownloadCancelledHandler;
        private CloudSvcsContentDownloadCompleteHandler contentDownloadCompleteHandler;
        private CloudSvcsContentDownloadFailedHandler contentDownloadFailedHandler;
        private CloudSvcsContentDownloadProgressHandler contentDownloadProgressHandler;
        private CloudSvcsContentDownloadStartedHandler contentDownloadStartedHandler;
        private CloudSvcsContentInstallationFailedHandler contentInstallationFailedHandler;
        private CloudSvcsContentReloadedHandler contentReloadedHandler;
        private CloudSvcsContentResyncCompletedHandler contentResyncCompletedHandler;
        private CloudSvcsContentResyncFailedHandler contentResyncFailedHandler;
        private CloudSvcsContentResyncStartedHandler contentResyncStartedHandler;
        private CloudSvcsContentSyncingFailingHandler contentSyncingFailingHandler;
        private CloudSvcsContentSyncingStartedHandler contentSyncingStartedHandler;
        private ContentSyncStatusRequiresUpdateHandler contentSyncStatusRequiresUpdateHandler;
        private CurrentArtboardChangedNotificationHandler currentArtboardChangedHandler;
        private CurrentSpreadChangedNotificationHandler currentSpreadChangedHandler;
        private CurrentSpreadDimensionsChangedNotificationHandler currentSpreadDimensionsChangedHandler;
        private CursorChangedNotificationHandler cursorChangedHandler;
        private DataMergeOptionsChangedNotificationHandler dataMergeOptionsChangedSubscribers;
        private DefaultFileExportOptionsChangedNotificationHandler defaultFileExportOptionsChangedHandler;
        private DefaultShapeChangedNotificationHandler defaultShapeChangedHandler;
        private DescriptionChangedNotificationHandler descriptionChangedHandler;
        private DevelopAssistantActionNotificationHandler developAssistantActionHandler;
        private DevelopBlemishSetsChangedNotificationHandler developBlemishSetsChangedHandler;
        private DevelopParamsChangedNotificationHandler developParamsChangedHandler;
        private DevelopParamsOverlaySetsChangedNotificationHandler developParamsOverlaySetsChangedHandler;
        private DevelopSnapshotsChangedNotificationHandler developSnapshotsChangedHandler;
        private DocSnappingGridChangedNotificationHandler docSnappingGridChangedHandler;
        private DocSnappingOptionsChangedNotificationHandler docSnappingOptionsChangedHandler;
        private DocumentBehindHistogramChangedNotificationHandler documentBehindHistogramChangedHandler;
        private DocumentCacheBitmapChangedNotificationHandler documentCacheBitmapChangedHandler;
        private DocumentDefaultsChangedNotificationHandler documentDefaultsChangedHandler;
        private DocumentHasBecomeDirtyNotificationHandler documentHasBecomeDirtyHandler;
        private DocumentHistogramChangedNotificationHandler documentHistogramChangedHandler;
        private DocumentHistoryChangedNotificationHandler documentHistoryChangedHandler;
        private DocumentHistoryIndexChangedNotificationHandler documentHistoryIndexChangedHandler;
        private DocumentICCProfileChangedNotificationHandler documentIccProfileChangedHandler;
        private DocumentLoadingFullBitmapDataChangedNotificationHandler documentLoadingFullBitmapDataChangedHandler;
        private DocumentNewThumbnailsNotificationHandler documentNewThumbnailsHandler;
        private DocumentPaletteNotificationHandler documentPaletteHandler;
        private DocumentSaveNotificationHandler documentSaveHandler;
        private DocumentSectionAddedNotificationHandler documentSectionAddedHandler;
        private DocumentSectionChangedNotificationHandler documentSectionChangedSubscribers;
        private DocumentSnapshotChangedNotificationHandler documentSnapshotChangedHandler;
        private DocumentStructureChangedNotificationHandler documentStructureChangedHandler;
        private DocumentUnitChangedNotificationHandler documentUnitChangedHandler;
        private DocumentWaveformChangedNotificationHandler documentWaveformChangedHandler;
        private DoRefindNotificationHandler doRefindHandler;
        private DrawOrderChangedNotificationHandler drawOrderChangedHandler;
        private EditabilityChangedNotificationHandler editabilityChangedHandler;
        private EditLayerDescriptionNotificationHandler editLayerDescriptionHandler;
        private EditTextStyleNotificationHandler editTextStyleHandler;
        /// <summary>
        /// From here on the fields no longer follow alphabetical order, so find a field by
        /// searching for it rather than by its place in the list.
        /// </summary>
        private AIOperationFailedNotificationHandler aiOperationFailedHandler;
        private AnchorsChangedNotificationHandler anchorsChangedHandler;
        private ArtboardsChangedNotificationHandler artboardsChangedHandler;
        private ArchiveBrokenNotificationHandler archiveBrokenHandler;
        private AssistantActionNotificationHandler assistantActionHandler;
        private AstroStackCompleteNotificationHandler astroStackCompleteHandler;
        private BatchJobItemStatusChangedNotificationHandler batchJobItemStatusChangedHandler;
        private BatchJobStartedNotificationHandler batchJobStartedHandler;
        private BookClosedNotificationHandler bookClosedHandler;
        private BookSavedNotificationHandler bookSavedHandler;
        private LocateMissingResourceFileNotificationHandler locateMissingResourceFileHandler;
        private LocateMissingCSSFileNotificationHandler locateMissingCssFileHandler;
        private ChooseChapterFileNotificationHandler chooseChapterFileHandler;
        private CurrentBookChangedNotificationHandler currentBookChangedHandler;
        private DocumentTransparencyChangedNotificationHandler documentTransparencyChangedHandler;
        private EmbeddedAssetsChangedNotificationHandler embeddedAssetsChangedHandler;
        private EPubCoverInfoChangedNotificationHandler epubCoverInfoChangedHandler;
        private ExportBatchDescriptionBuilderChangedNotificationHandler exportBatchDescriptionBuilderChangedHandler;
        private ExportFormatScaleChangedNotificationHandler exportFormatScaleChangedHandler;
        private NewBookNotificationHandler newBookHandler;
        private PlaceStateChangedNotificationHandler placeStateChangedHandler;
        private StatusTextNotificationHandler statusTextHandler;
        private SymbolsChangedNotificationHandler symbolsChangedHandler;
        private ToolParametersChangedNotificationHandler toolParametersChangedHandler;
        private ZoomViewAboutPointNotificationHandler zoomViewAboutPointHandler;
        private ZoomViewToRectNotificationHandler zoomViewToRectHandler;
        private FieldChangedNotificationHandler fieldChangedHandler;
        private AvailableFieldsChangedNotificationHandler availableFieldsChangedHandler;
        private PageStructureChangedNotificationHandler pageStructureChangedHandler;
        private DocumentViewModelChangedNotificationHandler documentViewModelChangedHandler;
        private PreflightResultsUpdatedNotificationHandler preflightResultsUpdatedHandler;
        private PreflightProfileChangedNotificationHandler preflightProfileChangedHandler;
        private GlobalColourChangedNotificationHandler globalColourChangedHandler;
        private UnpackageDocumentNotificationHandler unpackageDocumentHandler;
        private PropertyCollectionChangeNotificationHandler propertyCollectionChangeHandler;
        private LinkedServicesChangedNotificationHandler linkedServicesChangedHandler;
        private AnalyticsEventNotificationHandler analyticsEventHandler;
        private CloudSvcsPingCompleteHandler cloudSvcsPingCompleteHandler;
        private EndLoadProgressNotificationHandler endLoadProgressHandler;
        private EndProgressNotificationHandler endProgressHandler;
        private EnsureSelectionVisibleNotificationHandler ensureSelectionVisibleHandler;
        private EXIFDataChangedNotificationHandler exifDataChangedHandler;
        private ExportableFileExportIncludeInExportNotificationHandler exportableFileIncludeInExportHandler;
        private ExportArticlesChangedNotificationHandler exportArticlesChangedHandler;
        private ExportBookCompleteNotificationHandler exportBookCompleteHandler;
        private ExportCompleteNotificationHandler exportCompleteHandler;
        private ExportConfigChangedNotificationHandler exportConfigChangedHandler;
        private ExportConfigPresetsChangedNotificationHandler exportConfigPresetsChangedHandler;
        private ExportDescriptionBuilderChangedNotificationHandler exportDescriptionBuilderChangedHandler;
        private ExportFormatsChangedNotificationHandler exportFormatsChangedHandler;
        private ExportTokenisedPathChangedNotificationHandler exportTokenisedPathChangedHandler;
        private CloudSvcsGetUpgradeUrlFailedHandler getUpgradeUrlFailedHandler;
        private CloudSvcsGetUpgradeUrlSucceededHandler getUpgradeUrlSucceededHandler;
        private IndexTopicsChangedNotificationHandler indexTopicsChangedSubscribers;
        private IndexUpdatedNotificationHandler indexUpdatedSubscribers;
        private LessonsChangedNotificationHandler lessonsChangedHandler;
        private LineStyleChangedNotificationHandler lineStyleChangedHandler;
        private CloudSvcsLinkAffinityIdCompleteHandler linkAffinityIdCompleteHandler;
        private CloudSvcsLinkAffinityIdFailedHandler linkAffinityIdFailedHandler;
        private LinkedTextChangedNotificationHandler linkedTextChangedHandler;
        private LiveMaskParamsChangedNotificationHandler liveMaskParamsChangedHandler;
        private LoadingItemsNotificationHandler loadingItemsHandler;
        private LocalisableStringChangedNotificationHandler localisableStringChangedHandler;
        private MacroChangedNotificationHandler macroChangedHandler;
        private MLModelsActionNotificationHandler mlModelsActionHandler;
        private ModelessMessageNotificationHandler modelessMessageHandler;
        private NewDocumentNotificationHandler newDocumentHandler;
        private NewSelectionFromDuplicateNodesCommandNotificationHandler newSelectionFromDuplicateNodesCommandHandler;
        private NewSelectionNotificationHandler newSelectionHandler;
        private NextMisSpeltTextNotificationHandler nextMisSpeltTextHandler;
        private NodesAttributesChangedNotificationHandler nodesAttributesChangedHandler;
        private NodesDataChangedNotificationHandler nodesDataChangedHandler;
        private NodesEffectTransformedNotificationHandler nodesEffectTransformedHandler;
        private NodesExportVisibilityChangedNotificationHandler nodesExportVisibilityChangedHandler;
        private NodesSnappableChangedNotificationHandler nodesSnappableChangedHandler;
        private NodesTransformedNotificationHandler nodesTransformedHandler;
        private NodesVisibilityChangedNotificationHandler nodesVisibilityChangedHandler;
        /// <summary>
        /// The type is written with its full namespace, so this field is tied to the
        /// NotificationHandler in Velmelia.Interop.Persona whatever other type of that name the
        /// imported or enclosing namespaces bring into scope.
        /// </summary>
        private Velmelia.Interop.Persona.NotificationHandler notificationHandler;
        private OpenAssetLoginNotificationHandler openAssetLoginHandler;
        private OpenAssetLoginResponseNotificationHandler openAssetLoginResponseHandler;
        private OpenDocumentFailedNotificationHandler openDocumentFailedHandler;
        private PickColourResultNotificationHandler pickColourResultHandler;
        private PlaceToolPlacedNotificationHandler placeToolPlacedHandler;
        private PostSaveFileNotificationHandler postSaveFileHandler;
        private PrintCompleteNotificationHandler printCompleteHandler;
        private PromptEnhancedNotificationHandler promptEnhancedHandler;
        private RasterBrushChangedNotificationHandler rasterBrushChangedHandler;
        private RecentFillAddedNotificationHandler recentFillAddedHandler;
        private RecentLayerBrushesChangedNotificationHandler recentLayerBrushesChangedHandler;
        private RecommendCloseDocumentNotificationHandler recommendCloseDocumentHandler;
        private RecommendDefaultToolNotificationHandler recommendDefaultToolHandler;
        private RecommendDefaultToolsetNotificationHandler recommendDefaultToolsetHandler;
        private RemoteInferenceEndedNotificationHandler remoteInferenceEndedHandler;
        private RemoteInferenceStartedNotificationHandler remoteInferenceStartedHandler;
        private RenameArtboardNotificationHandler renameArtboardHandler;
        private RendererCacheControlNotificationHandler rendererCacheControlHandler;
        private RequestFolderAccessNotificationHandler requestFolderAccessHandler;
        private RequestOpenDocumentNotificationHandler requestOpenDocumentHandler;
        private RequestPdfPasswordsNotificationHandler requestPdfPasswordsHandler;
        private CloudSvcsSamplesChangedHandler samplesChangedHandler;
        private CloudSvcsStorageQuotaChangedHandler storageQuotaChangedHandler;
        private ScaleOverrideSettingsChangedNotificationHandler scaleOverrideSettingsChangedHandler;
        private SelectShapesAfterCreationChangedNotificationHandler selectShapesAfterCreationChangedHandler;
        private SetDetachLinkedAttributesOnEditChangedNotificationHandler setDetachLinkedAttributesOnEditChangedHandler;
        private SetWindingModeNotificationHandler setWindingModeHandler;
        private ShapeChangedNotificationHandler shapeChangedHandler;
        private ShowContextMenuNotificationHandler showContextMenuHandler;
        private ShowPanelNotificationHandler showPanelHandler;
        private SliceOrderChangedNotificationHandler sliceOrderChangedHandler;
        private SliceRectsChangedNotificationHandler sliceRectsChangedHandler;
        private SlicesChangedNotificationHandler slicesChangedHandler;
        private SnappingGridPropsChangedNotificationHandler snappingGridPropsChangedHandler;
        private SnappingOptionsPresetsChangedNotificationHandler snappingOptionsPresetsChangedHandler;
        private SnappingSetupChangedNotificationHandler snappingSetupChangedHandler;
        private SoloSelectionNotificationHandler soloSelectionHandler;
        private SpareChannelsChangedNotificationHandler spareChannelsChangedHandler;
        private SpreadSamplersChangedNotificationHandler spreadSamplersChangedHandler;
        private StoryChangedNotificationHandler storyChangedHandler;
        private StoryCountsNotificationHandler storyCountsHandler;
        private SwitchToAdjustmentBrushAndSetAdjustmentParameterNotificationHandler switchToAdjustmentBrushHandler;
        private SyncControlledContentChangedHandler syncControlledContentChangedHandler;
        private TableFormatsChangedNotificationHandler tableFormatsChangedHandler;
        private TerminateApplicationNotificationHandler terminateApplicationHandler;
        private TextFrameChangedNotificationHandler textFrameChangedHandler;
        private TextStyleSheetNotificationHandler textStyleSheetHandler;
        private TextStylesSavedNotificationHandler textStylesSavedHandler;
        private TextWrapChangedNotificationHandler textWrapChangedHandler;
        private TocChangedNotificationHandler tocChangedSubscribers;
        private ToneMapInitialisedNotificationHandler toneMapInitialisedHandler;
        private ToneMapParamsChangedNotificationHandler toneMapParamsChangedHandler;
        private ToneMapParamsOverlaySetsChangedNotificationHandler toneMapParamsOverlaySetsChangedHandler;
        private ToolTransformChangedNotificationHandler toolTransformChangedHandler;
        private TransformObjectsSeparatelyChangedNotificationHandler transformObjectsSeparatelyChangedHandler;
        private TwoUpStartNotificationHandler twoUpStartHandler;
        private TwoUpStopNotificationHandler twoUpStopHandler;
        private UIColoursChangedNotificationHandler uiColoursChangedHandler;
        private CloudSvcsUnlinkAffinityIdCompleteHandler unlinkAffinityIdCompleteHandler;
        private CloudSvcsUnlinkAffinityIdFailedHandler unlinkAffinityIdFailedHandler;
        private UpdateLoadProgressNotificationHandler updateLoadProgressHandler;
        private UpdateProgressNotificationHandler updateProgressHandler;
        private ViewPointChangedNotificationHandler viewPointChangedHandler;
        private VisibilityOptionsChangedNotificationHandler visibilityOptionsChangedHandler;
        private WelvilorAIActionNotificationHandler welvilorAIActionHandler;
        private CloudSvcsWelvilorBrandKitTextStylesChangedHandler welvilorBrandKitTextStylesChangedHandler;
        private CloudSvcsWelvilorQuotasChangedHandler welvilorQuotasChangedHandler;
        private ZoomViewToFitNotificationHandler zoomViewToFitHandler;
        private ZoomViewTo100NotificationHandler zoomViewTo100Handler;
        /// <summary>
        /// This field, storageQuotaChangedHandler and contentSyncStatusRequiresUpdateHandler are
        /// the three that back the events declared below.
        /// </summary>
        private ApplicationModeChangedNotificationHandler applicationModeChangedHandler;
        #endregion

        /// <summary>
        /// Raised when the application changes mode (standard, learner, educator). The add and
        /// remove accessors follow the pattern of the other events of the hub.
        /// </summary>
        public event ApplicationModeChangedNotificationHandler ApplicationModeChangedNotification
        {
            // MethodImplOptions.Synchronized makes the accessor hold the lock on this instance for
            // its whole body. Without it, two threads subscribing at once could each read the old
            // list and one would overwrite the other's addition. The web services accessors of the
            // class take the same lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine returns a new list with value appended, and the cast is needed because
                // Combine is typed as Delegate. For example, with A and B subscribed, adding C
                // gives A, B, C, which run in that order. Adding the same handler twice lists it
                // twice, so it then runs twice per notification.
                applicationModeChangedHandler = (ApplicationModeChangedNotificationHandler)Delegate.Combine(applicationModeChangedHandler, value);
                // GC.KeepAlive(this) counts the instance as reachable up to this call, so it
                // cannot be treated as collectable while the accessor is still running; the call
                // has no other effect.
                GC.KeepAlive(this);
            }
            // Remove takes the same instance lock as add, so a removal cannot interleave with an
            // addition and lose either change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last occurrence of value from the list. For A, C, A, removing A
                // leaves A, C. A handler that is not subscribed, or a null value, leaves the list
                // unchanged, and removing the only handler sets the field back to null.
                applicationModeChangedHandler = (ApplicationModeChangedNotificationHandler)Delegate.Remove(applicationModeChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raised when the storage quota of the signed-in cloud account changes.
        /// </summary>
        public event CloudSvcsStorageQuotaChangedHandler CloudSvcsStorageQuotaChanged
        {
            // Same locked pattern as above. The event keeps the CloudSvcs prefix, but its backing
            // field is storageQuotaChangedHandler, without it.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // The field changes only under the lock, so a reader sees either the list before
                // this handler was added or the list after, never a partly built one.
                storageQuotaChangedHandler = (CloudSvcsStorageQuotaChangedHandler)Delegate.Combine(storageQuotaChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                storageQuotaChangedHandler = (CloudSvcsStorageQuotaChangedHandler)Delegate.Remove(storageQuotaChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raised when the status of the content sync has changed so that what shows it must be
        /// read again.
        /// </summary>
        public event ContentSyncStatusRequiresUpdateHandler ContentSyncStatusRequiresUpdate
        {
            // Same locked pattern; here the event and its field share the name
            // ContentSyncStatusRequiresUpdate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // A handler subscribed twice here also has to be removed twice before it stops
                // being called.
                contentSyncStatusRequiresUpdateHandler = (ContentSyncStatusRequiresUpdateHandler)Delegate.Combine(contentSyncStatusRequiresUpdateHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a handler that was never added is not an error; the field simply stays
                // as it was.
                contentSyncStatusRequiresUpdateHandler = (ContentSyncStatusRequiresUpdateHandler)Delegate.Remove(contentSyncStatusRequiresUpdateHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Whether the other product is installed and licensed beside this one, so that its
        /// features are linked in. The licence decides.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool StudioLinkAvailable(Application.ProductID product)
        {
            // The product enum is cast to int because the engine takes the product as an integer.
            // The return attribute asks for a one-byte bool wherever this result is marshalled to
            // native code; calls from managed code are unaffected.
            return InteropEngine.StudioLinkAvailable((int)product);
        }

        /// <summary>
        /// Whether the selection of the document can be transformed as one group.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanGroupTransform(Document document)
        {
            // The && short-circuits, so a null document gives false and the engine is never called
            // with null from here.
            return document != null && InteropEngine.CanGroupTransform(document);
        }

        /// <summary>
        /// The name of the last command of the view that can be repeated, or null.
        /// </summary>
        public string GetLastRepeatableCommandName(IDocumentView view)
        {
            // A null view gives null without calling the engine, the same value that reports no
            // repeatable command, so callers need only one null check.
            return view == null ? null : InteropEngine.GetLastRepeatableCommandName(view);
        }

        /// <summary>
        /// Places the vector image files in the view's document.
        /// </summary>
        public void PlaceVectorImage(IDocumentView view, string[] filePaths)
        {
            // A null view, a null array or an empty array ends the call silently. Only the array
            // itself is checked; its entries are not looked at here.
            if (view == null || filePaths == null || filePaths.Length == 0)
            {
                return;
            }
            // The caller's array goes to the engine as it is, so the files are placed in the order
            // given.
            InteropEngine.PlaceVectorImage(view, filePaths);
        }

        /// <summary>
        /// Asks the engine's assistant to set up the export (the slices workspace asks on opening).
        /// </summary>
        public void SendAssistantExportSetup()
        {
            // There are no arguments and no guard; the request goes straight to the engine.
            InteropEngine.SendAssistantExportSetup();
        }

        /// <summary>
        /// Asks the user for a folder; null when the dialog is cancelled.
        /// </summary>
        public string ShowFolderDialog(Window owner, string initialDirectory = null, string title = null, string folderName = null)
        {
            // Each call builds a new dialog, so no folder or title is carried over from an earlier
            // call.
            Microsoft.Win32.OpenFolderDialog dialog = new Microsoft.Win32.OpenFolderDialog();
            // A null or empty argument leaves the dialog's own default in place instead of setting
            // an empty string, and the same holds for title and folderName below.
            if (!string.IsNullOrEmpty(initialDirectory))
            {
                dialog.InitialDirectory = initialDirectory;
            }
            if (!string.IsNullOrEmpty(title))
            {
                dialog.Title = title;
            }
            // FolderName does two jobs: it pre-fills the selection here, and after ShowDialog it
            // holds the folder the user picked.
            if (!string.IsNullOrEmpty(folderName))
            {
                dialog.FolderName = folderName;
            }
            // ShowDialog blocks until the dialog closes. With an owner the dialog is modal to that
            // window; with a null owner the parameterless overload is used.
            bool? result = owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            // ShowDialog returns bool?, and only true counts as a choice. False (cancel) and null
            // both give null, so the caller sees a single result for not choosing a folder.
            return result == true ? dialog.FolderName : null;
        }

        /// <summary>
        /// Asks the user for a book file to open. On true path holds the file chosen; when the
        /// dialog is cancelled it returns false and path keeps its value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowOpenBookDialog(ref string path)
        {
            // The service is looked up from Application.Current on every call rather than kept.
            // The current path gives both the starting folder, its directory part, and the initial
            // file. For example, C:\Books\Guide.book starts the dialog in C:\Books, while a null
            // or empty path passes null for both.
            string chosen = Application.Current.GetService<IUserInterfaceService>().ShowOpenFileDialog(
                null, FileTypes.Books, true, null, string.IsNullOrEmpty(path) ? null : System.IO.Path.GetDirectoryName(path), path);
            // A null result from the service is treated as cancel, and the method returns before
            // path is touched.
            if (chosen == null)
            {
                return false;
            }
            path = chosen;
            return true;
        }
    }
}
