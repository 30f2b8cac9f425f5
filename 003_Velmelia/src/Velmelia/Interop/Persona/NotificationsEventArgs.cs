/*
 * Declares the argument types for the notification events, and most of them are empty
 * HandledEventArgs subclasses. In those, the only state is the inherited Handled flag, which
 * starts false because none of them declares a constructor and the base's parameterless
 * constructor is used. Four classes at the end carry data in private fields that are exposed only
 * through get-only properties, so a handler can read the values but cannot replace them. None of
 * these types derives from NotificationEventArgsBase, so none holds a native notification pointer
 * and none needs disposing. RequestEventArgs stands apart: it derives from EventArgs, has no
 * Handled flag, and gets its answer back through a callback.
 */
using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    // The data of the notifications of the same names. A notification comes from the engine through
    // the interop service, which hands these to the handlers of its events; a handler that has dealt
    // with one sets Handled.

    public class AIOperationCompletedNotificationEventArgs : HandledEventArgs { }
    /// <summary>
    /// Each empty class adds no members, so the type alone tells handlers which event occurred; a
    /// handler learns nothing from the arguments beyond that fact and the Handled flag. The list
    /// runs in ordinal, case-sensitive name order, where capitals sort before lower case. For
    /// example, AIOperationFailed precedes AbandonedDocuments because 'I' sorts before 'b', and the
    /// same rule puts DoRefind before DocSnapping and EXIFData before EditLayer.
    /// </summary>
    public class AIOperationFailedNotificationEventArgs : HandledEventArgs { }
    public class AbandonedDocumentsNotificationEventArgs : HandledEventArgs { }
    /// <summary>
    /// All of these classes are public and not sealed, so a derived class can add data and still be
    /// accepted wherever the base type is expected.
    /// </summary>
    public class AdjustmentNodeParametersChangedNotificationEventArgs : HandledEventArgs { }
    public class AdjustmentPreviewChangedNotificationEventArgs : HandledEventArgs { }
    public class AnalyticsEventNotificationEventArgs : HandledEventArgs { }
    public class AnchorsChangedNotificationEventArgs : HandledEventArgs { }
    public class ApplicationModeChangedNotificationEventArgs : HandledEventArgs { }
    public class ArchiveBrokenNotificationEventArgs : HandledEventArgs { }
    public class ArchiveOffliningFailedNotificationEventArgs : HandledEventArgs { }
    public class ArchiveOffliningProgressNotificationEventArgs : HandledEventArgs { }
    public class ArtboardOriginChangedNotificationEventArgs : HandledEventArgs { }
    public class ArtboardsChangedNotificationEventArgs : HandledEventArgs { }
    public class AssistantActionNotificationEventArgs : HandledEventArgs { }
    public class AstroStackCompleteNotificationEventArgs : HandledEventArgs { }
    public class AvailableFieldsChangedNotificationEventArgs : HandledEventArgs { }
    public class BaselineGridChangedNotificationEventArgs : HandledEventArgs { }
    public class BatchJobEndedNotificationEventArgs : HandledEventArgs { }
    public class BatchJobItemStatusChangedNotificationEventArgs : HandledEventArgs { }
    public class BatchJobStartedNotificationEventArgs : HandledEventArgs { }
    public class BookChangedNotificationEventArgs : HandledEventArgs { }
    public class BookChapterInclusionChangedNotificationEventArgs : HandledEventArgs { }
    public class BookClosedNotificationEventArgs : HandledEventArgs { }
    public class ChapterChangedNotificationEventArgs : HandledEventArgs { }
    public class ChooseBitmapFileNotificationEventArgs : HandledEventArgs { }
    public class ChooseChapterFileNotificationEventArgs : HandledEventArgs { }
    public class ChooseFolderNotificationEventArgs : HandledEventArgs { }
    public class CloseDocumentNotificationEventArgs : HandledEventArgs { }
    /// <summary>
    /// The CloudSvcs classes leave the word Notification out of their names, but they derive from
    /// HandledEventArgs like the rest, so a handler treats them the same way.
    /// </summary>
    public class CloudSvcsAuthSessionStartedEventArgs : HandledEventArgs { }
    public class CloudSvcsAuthStatusChangedEventArgs : HandledEventArgs { }
    /// <summary>
    /// Each outcome of an operation is its own type, and no result field is shared between them, so
    /// a handler that must react to both a failure and a success attaches to both events.
    /// </summary>
    public class CloudSvcsBeginAccountCreationFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsBeginAccountCreationSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsBeginRegistrationFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsBeginRegistrationSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsBeginSessionCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsBeginSessionFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsBeginWelvilorAuthFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsBeginWelvilorAuthSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsBoundContentChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsCompleteAccountCreationFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsCompleteAccountCreationSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsCompleteRegistrationFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsCompleteRegistrationSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsCompleteWelvilorAuthFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsCompleteWelvilorAuthSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsConnectivityCheckResultEventArgs : HandledEventArgs { }
    public class CloudSvcsContentAtomStoreChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentBindingsAddedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentBindingsRemovedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentDownloadCancelledEventArgs : HandledEventArgs { }
    public class CloudSvcsContentDownloadCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsContentDownloadFailedEventArgs : HandledEventArgs { }
    /// <summary>
    /// This class carries no amount or percentage; its only member is the inherited Handled flag,
    /// as with the classes around it.
    /// </summary>
    public class CloudSvcsContentDownloadProgressEventArgs : HandledEventArgs { }
    public class CloudSvcsContentDownloadStartedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentInstallationFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentItemSyncCancelledEventArgs : HandledEventArgs { }
    public class CloudSvcsContentItemSyncCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsContentItemSyncFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentItemSyncStartedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentReloadedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentResyncCompletedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentResyncFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentResyncStartedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentSharingTokenCreatedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentSharingTokenDeletedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentSharingTokenUpdatedEventArgs : HandledEventArgs { }
    public class CloudSvcsContentSyncingFailingEventArgs : HandledEventArgs { }
    public class CloudSvcsContentSyncingStartedEventArgs : HandledEventArgs { }
    public class CloudSvcsEnableEntitlementCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsEnableEntitlementFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsEndSessionCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsEndSessionFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsGetAuthUrlFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsGetAuthUrlSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsGetUpgradeUrlFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsGetUpgradeUrlSucceededEventArgs : HandledEventArgs { }
    public class CloudSvcsLinkAffinityIdCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsLinkAffinityIdFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsPingCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsPingFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsPricesChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsRegisterPurchaseCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsRegisterPurchaseFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsRegisterPurchaseReceiptValidationCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsRegisterPurchaseReceiptValidationFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsSamplesChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsSettingChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsStorageQuotaChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsUnlinkAffinityIdCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsUnlinkAffinityIdFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsVerifySessionCompleteEventArgs : HandledEventArgs { }
    public class CloudSvcsVerifySessionFailedEventArgs : HandledEventArgs { }
    public class CloudSvcsWelvilorBrandKitTextStylesChangedEventArgs : HandledEventArgs { }
    public class CloudSvcsWelvilorQuotasChangedEventArgs : HandledEventArgs { }
    public class CollectionsReportNotificationEventArgs : HandledEventArgs { }
    public class ColourContextChangedNotificationEventArgs : HandledEventArgs { }
    public class ColourPickerPreviewUpdateNotificationEventArgs : HandledEventArgs { }
    public class ConstraintsChangedNotificationEventArgs : HandledEventArgs { }
    public class ContentSyncStatusRequiresUpdateEventArgs : HandledEventArgs { }
    public class ContentWarningsRequireUpdateEventArgs : HandledEventArgs { }
    public class CurrentArtboardChangedNotificationEventArgs : HandledEventArgs { }
    public class CurrentBookChangedNotificationEventArgs : HandledEventArgs { }
    public class CurrentSpreadDimensionsChangedNotificationEventArgs : HandledEventArgs { }
    public class CursorChangedNotificationEventArgs : HandledEventArgs { }
    public class DataMergeOptionsChangedNotificationEventArgs : HandledEventArgs { }
    public class DefaultShapeChangedNotificationEventArgs : HandledEventArgs { }
    public class DescriptionChangedNotificationEventArgs : HandledEventArgs { }
    public class DevelopAssistantActionNotificationEventArgs : HandledEventArgs { }
    public class DevelopBlemishSetsChangedNotificationEventArgs : HandledEventArgs { }
    public class DevelopParamsChangedNotificationEventArgs : HandledEventArgs { }
    public class DevelopParamsOverlaySetsChangedNotificationEventArgs : HandledEventArgs { }
    public class DevelopSnapshotsChangedNotificationEventArgs : HandledEventArgs { }
    public class DoRefindNotificationEventArgs : HandledEventArgs { }
    public class DocSnappingGridChangedNotificationEventArgs : HandledEventArgs { }
    public class DocSnappingOptionsChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentCacheBitmapChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentDefaultsChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentHasBecomeDirtyNotificationEventArgs : HandledEventArgs { }
    public class DocumentHistoryChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentHistoryIndexChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentICCProfileChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentLoadingFullBitmapDataChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentNewThumbnailsNotificationEventArgs : HandledEventArgs { }
    public class DocumentPaletteNotificationEventArgs : HandledEventArgs { }
    public class DocumentPromptNotificationEventArgs : HandledEventArgs { }
    public class DocumentSaveNotificationEventArgs : HandledEventArgs { }
    public class DocumentSectionAddedNotificationEventArgs : HandledEventArgs { }
    public class DocumentSectionChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentSnapshotChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentStructureChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentTransparencyChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentUnitChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentViewModelChangedNotificationEventArgs : HandledEventArgs { }
    public class DocumentWaveformChangedNotificationEventArgs : HandledEventArgs { }
    public class DrawOrderChangedNotificationEventArgs : HandledEventArgs { }
    public class EXIFDataChangedNotificationEventArgs : HandledEventArgs { }
    public class EditLayerDescriptionNotificationEventArgs : HandledEventArgs { }
    public class EditTextStyleNotificationEventArgs : HandledEventArgs { }
    public class EditabilityChangedNotificationEventArgs : HandledEventArgs { }
    public class EmbeddedAssetsChangedNotificationEventArgs : HandledEventArgs { }
    /// <summary>
    /// EndLoadProgress and EndProgress are separate types, and so are UpdateLoadProgress and
    /// UpdateProgress. Their only common base is HandledEventArgs, so a handler typed for one
    /// cannot receive the other's arguments.
    /// </summary>
    public class EndLoadProgressNotificationEventArgs : HandledEventArgs { }
    public class EndProgressNotificationEventArgs : HandledEventArgs { }
    public class EnsureSelectionVisibleNotificationEventArgs : HandledEventArgs { }
    public class ExportArticlesChangedNotificationEventArgs : HandledEventArgs { }
    public class ExportBatchDescriptionBuilderChangedNotificationEventArgs : HandledEventArgs { }
    public class ExportConfigChangedNotificationEventArgs : HandledEventArgs { }
    public class ExportDescriptionBuilderChangedNotificationEventArgs : HandledEventArgs { }
    public class ExportFormatScaleChangedNotificationEventArgs : HandledEventArgs { }
    public class ExportFormatsChangedNotificationEventArgs : HandledEventArgs { }
    public class ExportTokenisedPathChangedNotificationEventArgs : HandledEventArgs { }
    public class ExportableFileExportIncludeInExportNotificationEventArgs : HandledEventArgs { }
    public class FieldChangedNotificationEventArgs : HandledEventArgs { }
    public class FillerTextChangedNotificationEventArgs : HandledEventArgs { }
    public class FilterEffectsChangedNotificationEventArgs : HandledEventArgs { }
    public class FindAllResultsNotificationEventArgs : HandledEventArgs { }
    public class FindPanoramasNotificationEventArgs : HandledEventArgs { }
    public class FocalPointChangedNotificationEventArgs : HandledEventArgs { }
    public class FocalPointVisibilityChangedNotificationEventArgs : HandledEventArgs { }
    public class FontListChangedNotificationEventArgs : HandledEventArgs { }
    public class FontPickerCurrentPreviewTextModifiedNotificationEventArgs : HandledEventArgs { }
    public class FontPickerPreviewTextModifiedNotificationEventArgs : HandledEventArgs { }
    public class ForceHideMarchingAntsNotificationEventArgs : HandledEventArgs { }
    public class GenerationsChangedNotificationEventArgs : HandledEventArgs { }
    public class GlobalColourChangedNotificationEventArgs : HandledEventArgs { }
    public class GuideAddedNotificationEventArgs : HandledEventArgs { }
    public class GuidesChangedNotificationEventArgs : HandledEventArgs { }
    public class HandleToolOptionsChangedNotificationEventArgs : HandledEventArgs { }
    public class HyperlinkChangedNotificationEventArgs : HandledEventArgs { }
    public class HyperlinkDataChangedNotificationEventArgs : HandledEventArgs { }
    public class ImageDelayLoadedNotificationEventArgs : HandledEventArgs { }
    public class ImageEmbeddingChangedNotificationEventArgs : HandledEventArgs { }
    public class ImageResourcesChangedNotificationEventArgs : HandledEventArgs { }
    public class ImagesMergedNotificationEventArgs : HandledEventArgs { }
    public class IndexTopicsChangedNotificationEventArgs : HandledEventArgs { }
    public class IndexUpdatedNotificationEventArgs : HandledEventArgs { }
    public class InvalidateDocumentAllNotificationEventArgs : HandledEventArgs { }
    public class InvalidateDocumentNotificationEventArgs : HandledEventArgs { }
    public class InvalidateRasterSelectionAllNotificationEventArgs : HandledEventArgs { }
    public class InvalidateRasterSelectionNotificationEventArgs : HandledEventArgs { }
    public class InvalidateToolAllNotificationEventArgs : HandledEventArgs { }
    public class LessonsChangedNotificationEventArgs : HandledEventArgs { }
    public class LinkedServicesChangedNotificationEventArgs : HandledEventArgs { }
    public class LinkedTextChangedNotificationEventArgs : HandledEventArgs { }
    public class LoadingItemsNotificationEventArgs : HandledEventArgs { }
    public class LocalisableStringChangedNotificationEventArgs : HandledEventArgs { }
    public class LocateMissingCSSFileNotificationEventArgs : HandledEventArgs { }
    public class LocateMissingResourceFileNotificationEventArgs : HandledEventArgs { }
    public class MLModelsActionNotificationEventArgs : HandledEventArgs { }
    public class MacroChangedNotificationEventArgs : HandledEventArgs { }
    public class ModelessMessageNotificationEventArgs : HandledEventArgs { }
    public class NewDocumentNotificationEventArgs : HandledEventArgs { }
    public class NewSelectionFromDuplicateNodesCommandNotificationEventArgs : HandledEventArgs { }
    public class NewSelectionNotificationEventArgs : HandledEventArgs { }
    public class NextMisSpeltTextNotificationEventArgs : HandledEventArgs { }
    public class NodesDataChangedNotificationEventArgs : HandledEventArgs { }
    public class NodesEffectTransformedNotificationEventArgs : HandledEventArgs { }
    public class NodesSnappableChangedNotificationEventArgs : HandledEventArgs { }
    public class NodesVisibilityChangedNotificationEventArgs : HandledEventArgs { }
    /// <summary>
    /// This class shares a name stem with NotificationEventArgsBase but derives straight from
    /// HandledEventArgs. It therefore holds no native pointer, has no Dispose, and cannot be passed
    /// where a NotificationEventArgsBase is required.
    /// </summary>
    public class NotificationEventArgs : HandledEventArgs { }
    public class OpenAssetLoginNotificationEventArgs : HandledEventArgs { }
    public class OpenAssetLoginResponseNotificationEventArgs : HandledEventArgs { }
    public class OpenDocumentFailedNotificationEventArgs : HandledEventArgs { }
    public class PageStructureChangedNotificationEventArgs : HandledEventArgs { }
    public class PhotoshopPluginNotificationEventArgs : HandledEventArgs { }
    public class PickColourResultNotificationEventArgs : HandledEventArgs { }
    public class PlaceStateChangedNotificationEventArgs : HandledEventArgs { }
    public class PlaceToolPlacedNotificationEventArgs : HandledEventArgs { }
    public class PostSaveFileNotificationEventArgs : HandledEventArgs { }
    public class PreflightProfileChangedNotificationEventArgs : HandledEventArgs { }
    public class PreflightResultsUpdatedNotificationEventArgs : HandledEventArgs { }
    public class PrintCompleteNotificationEventArgs : HandledEventArgs { }
    public class PropertyCollectionChangeNotificationEventArgs : HandledEventArgs { }
    public class RasterBrushChangedNotificationEventArgs : HandledEventArgs { }
    public class RecentFillAddedNotificationEventArgs : HandledEventArgs { }
    public class RecentLayerBrushesChangedNotificationEventArgs : HandledEventArgs { }
    public class RecommendCloseDocumentNotificationEventArgs : HandledEventArgs { }
    public class RecommendDefaultToolNotificationEventArgs : HandledEventArgs { }
    public class RecommendDefaultToolsetNotificationEventArgs : HandledEventArgs { }
    public class RemoteInferenceEndedNotificationEventArgs : HandledEventArgs { }
    public class RemoteInferenceStartedNotificationEventArgs : HandledEventArgs { }
    public class RenameArtboardNotificationEventArgs : HandledEventArgs { }
    /// <summary>
    /// This class is a separate type from RenameArtboardNotificationEventArgs, with no inheritance
    /// link between the two, so neither can stand in where the other is the parameter type.
    /// </summary>
    public class RenameArtboardNotificationEventArgs2 : HandledEventArgs { }
    public class RendererCacheControlNotificationEventArgs : HandledEventArgs { }
    public class RequestFolderAccessNotificationEventArgs : HandledEventArgs { }
    public class RequestOpenDocumentNotificationEventArgs : HandledEventArgs { }
    public class RequestPdfPasswordsNotificationEventArgs : HandledEventArgs { }
    public class ResolvedFontsNotificationEventArgs : HandledEventArgs { }
    public class ResourcesChangedNotificationEventArgs : HandledEventArgs { }
    public class ScaleOverrideSettingsChangedNotificationEventArgs : HandledEventArgs { }
    public class SelectShapesAfterCreationChangedNotificationEventArgs : HandledEventArgs { }
    public class SetDetachLinkedAttributesOnEditChangedNotificationEventArgs : HandledEventArgs { }
    public class SetWindingModeNotificationEventArgs : HandledEventArgs { }
    public class ShapeChangedNotificationEventArgs : HandledEventArgs { }
    public class ShowContextMenuNotificationEventArgs : HandledEventArgs { }
    public class ShowPanelNotificationEventArgs : HandledEventArgs { }
    public class SliceOrderChangedNotificationEventArgs : HandledEventArgs { }
    public class SliceRectsChangedNotificationEventArgs : HandledEventArgs { }
    public class SlicesChangedNotificationEventArgs : HandledEventArgs { }
    public class SnappingGridPropsChangedNotificationEventArgs : HandledEventArgs { }
    public class SnappingOptionsPresetsChangedNotificationEventArgs : HandledEventArgs { }
    public class SnappingSetupChangedNotificationEventArgs : HandledEventArgs { }
    public class SoloSelectionNotificationEventArgs : HandledEventArgs { }
    public class SpareChannelsChangedNotificationEventArgs : HandledEventArgs { }
    public class SpreadSamplersChangedNotificationEventArgs : HandledEventArgs { }
    public class StatusTextNotificationEventArgs : HandledEventArgs { }
    public class StoryChangedNotificationEventArgs : HandledEventArgs { }
    public class StoryCountsNotificationEventArgs : HandledEventArgs { }
    public class SwitchToAdjustmentBrushAndSetAdjustmentParameterNotificationEventArgs : HandledEventArgs { }
    public class SymbolsChangedNotificationEventArgs : HandledEventArgs { }
    public class SyncControlledContentChangedEventArgs : HandledEventArgs { }
    public class TableFormatsChangedNotificationEventArgs : HandledEventArgs { }
    public class TerminateApplicationNotificationEventArgs : HandledEventArgs { }
    public class TextFrameChangedNotificationEventArgs : HandledEventArgs { }
    public class TextStyleSheetNotificationEventArgs : HandledEventArgs { }
    public class TextStylesSavedNotificationEventArgs : HandledEventArgs { }
    public class TextWrapChangedNotificationEventArgs : HandledEventArgs { }
    public class TocChangedNotificationEventArgs : HandledEventArgs { }
    public class ToneMapInitialisedNotificationEventArgs : HandledEventArgs { }
    public class ToneMapParamsChangedNotificationEventArgs : HandledEventArgs { }
    public class ToneMapParamsOverlaySetsChangedNotificationEventArgs : HandledEventArgs { }
    public class ToolParametersChangedNotificationEventArgs : HandledEventArgs { }
    public class ToolTransformChangedNotificationEventArgs : HandledEventArgs { }
    public class TransformObjectsSeparatelyChangedNotificationEventArgs : HandledEventArgs { }
    public class TwoUpStartNotificationEventArgs : HandledEventArgs { }
    public class TwoUpStopNotificationEventArgs : HandledEventArgs { }
    public class UIColoursChangedNotificationEventArgs : HandledEventArgs { }
    public class UnpackageDocumentNotificationEventArgs : HandledEventArgs { }
    public class UpdateLoadProgressNotificationEventArgs : HandledEventArgs { }
    public class UpdateProgressNotificationEventArgs : HandledEventArgs { }
    public class ViewPointChangedNotificationEventArgs : HandledEventArgs { }
    public class VisibilityOptionsChangedNotificationEventArgs : HandledEventArgs { }
    public class WelvilorAIActionNotificationEventArgs : HandledEventArgs { }
    public class ZoomViewAboutPointNotificationEventArgs : HandledEventArgs { }
    public class ZoomViewTo100NotificationEventArgs : HandledEventArgs { }
    public class ZoomViewToFitNotificationEventArgs : HandledEventArgs { }
    public class ZoomViewToRectNotificationEventArgs : HandledEventArgs { }

    /// <summary>
    /// The receipt of a store purchase was validated and an access token came back for it.
    /// </summary>
    public class CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedEventArgs : HandledEventArgs
    {
        /// <summary>
        /// The field holds null until a value is written, and ProductID returns it as is, so a
        /// handler checks for null before using it.
        /// </summary>
        private string m_productID;
        /// <summary>
        /// The field holds the token that came back for the validated receipt; like the product id,
        /// it is null until written.
        /// </summary>
        private string m_accessToken;

        /// <summary>
        /// The property is get-only and the field is private, so a handler can read the product id
        /// but cannot replace it for the handlers after it.
        /// </summary>
        public string ProductID => m_productID;

        /// <summary>
        /// The property has no setter, so every handler reads the same token string and none can
        /// overwrite it.
        /// </summary>
        public string AccessToken => m_accessToken;
    }

    /// <summary>
    /// The line style of the selection changed; IsPreview is true while the user is still
    /// dragging a setting, so that the change is only shown, not yet committed.
    /// </summary>
    public class LineStyleChangedNotificationEventArgs : HandledEventArgs
    {
        /// <summary>
        /// The field defaults to false, so unless it is written, the event reads as a committed
        /// change and not a preview.
        /// </summary>
        private bool m_isPreview;

        /// <summary>
        /// The property is read-only for handlers; a handler that should act only on committed
        /// changes can return early while it is true.
        /// </summary>
        public bool IsPreview => m_isPreview;
    }

    /// <summary>
    /// A prompt for image generation was enhanced: the prompt as it was and as it is now.
    /// </summary>
    public class PromptEnhancedNotificationEventArgs : HandledEventArgs
    {
        /// <summary>
        /// The field holds the prompt text from before enhancement, and it stays null unless
        /// written.
        /// </summary>
        private string m_oldPrompt;
        /// <summary>
        /// The enhanced text is kept apart from m_oldPrompt so that a handler can compare the two;
        /// an enhancement that changed nothing gives equal strings.
        /// </summary>
        private string m_enhancedPrompt;

        public string OldPrompt => m_oldPrompt;

        /// <summary>
        /// Both prompt properties are get-only, so a handler cannot alter the text that another
        /// handler will read.
        /// </summary>
        public string EnhancedPrompt => m_enhancedPrompt;
    }

    /// <summary>
    /// A request whose answer is handed to CompletionHandler, such as the code editor's request
    /// for its text.
    /// </summary>
    public class RequestEventArgs : EventArgs
    {
        /// <summary>
        /// Unlike the classes above, this class derives from EventArgs, so it has no Handled flag
        /// and the callback stored here is the only way to respond. The field starts null and is
        /// reachable only through CompletionHandler.
        /// </summary>
        private Action<string> m_completionHandler;

        /// <summary>
        /// The property returns the field unchanged. If the field holds null, invoking the delegate
        /// directly throws NullReferenceException, so call it as CompletionHandler?.Invoke(text)
        /// with the answer string.
        /// </summary>
        public Action<string> CompletionHandler => m_completionHandler;
    }
}
