/*
 * Defines shared notification and UI types with no methods or state: a long run of void delegates,
 * each taking an object sender and its own event-args type, then enums for anchors, clipboard
 * content, corners, crash-report upload policy, description style and cursors, then one args class
 * that nests a selection enum. Code that raises notifications and code that handles them both
 * compile against these types. Renaming a delegate or args type, or changing an enum number,
 * therefore reaches every place that declares, raises or handles it. Nothing here runs, so there
 * is no call order to keep.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;

using System.Security.Permissions;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Units;






using Velmelia.Interop.Persona.Data;

using System.Xml.Serialization;
using System.Windows;


namespace Velmelia.Interop.Persona
{
	#region Delegates

	/// <summary>
	/// Every delegate below has one shape, void (object sender, XEventArgs e), and differs only in
	/// its args type. Because each is its own delegate type, instances never convert from one to
	/// another. A handler method binds only to a delegate whose args type matches its parameter or
	/// derives from that parameter's type.
	/// </summary>
	public delegate void FieldChangedNotificationHandler(object sender, FieldChangedNotificationEventArgs e);
	public delegate void AvailableFieldsChangedNotificationHandler(object sender, AvailableFieldsChangedNotificationEventArgs e);

	/// <summary>
	/// With a void return, invoking a combined delegate runs each attached handler in turn. A
	/// handler can hand anything back only by changing the args object or other shared state.
	/// </summary>
	public delegate void AIOperationCompletedNotificationHandler (object sender, AIOperationCompletedNotificationEventArgs e);

	/// <summary>
	/// Completion and failure are separate delegate types. A listener that must react to both
	/// outcomes of an AI operation attaches two handlers, one to each.
	/// </summary>
	public delegate void AIOperationFailedNotificationHandler (object sender, AIOperationFailedNotificationEventArgs e);

	public delegate void DataMergeOptionsChangedNotificationHandler(object sender, DataMergeOptionsChangedNotificationEventArgs e);

	/// <summary>
	/// If one handler in a combined delegate throws, the exception leaves the invocation and the
	/// handlers after it in the list do not run. The order in which handlers are attached therefore
	/// decides which ones still run.
	/// </summary>
	public delegate void CloseDocumentNotificationHandler (object sender, CloseDocumentNotificationEventArgs e);
	public delegate void AbandonedDocumentsNotificationHandler (object sender, AbandonedDocumentsNotificationEventArgs e);
	/// <summary>
	/// Chapter and book changes each get their own delegate. One handler method can serve more than
	/// one of them only if its parameter is a base type shared by their args types.
	/// </summary>
	public delegate void ChapterChangedNotificationHandler (object sender, ChapterChangedNotificationEventArgs e);
	public delegate void BookChangedNotificationHandler (object sender, BookChangedNotificationEventArgs e);
	public delegate void CurrentBookChangedNotificationHandler (object sender, CurrentBookChangedNotificationEventArgs e);
	public delegate void BookChapterInclusionChangedNotificationHandler (object sender, BookChapterInclusionChangedNotificationEventArgs e);
	public delegate void BookSavedNotificationHandler (object sender, BookSavedNotificationEventArgs e);
	public delegate void BookClosedNotificationHandler (object sender, BookClosedNotificationEventArgs e);

	/// <summary>
	/// Job start, job end and per-item status are three separate delegate types, so following a
	/// whole batch job means attaching to all three.
	/// </summary>
	public delegate void BatchJobStartedNotificationHandler (object sender, BatchJobStartedNotificationEventArgs e);
	public delegate void BatchJobEndedNotificationHandler (object sender, BatchJobEndedNotificationEventArgs e);
	public delegate void BatchJobItemStatusChangedNotificationHandler (object sender, BatchJobItemStatusChangedNotificationEventArgs e);
	/// <summary>
	/// Its args type is the class at the end of this file, whose only member of its own is the
	/// nested Selection enum.
	/// </summary>
	public delegate void BrushNewSelectionNotificationHandler (object sender, BrushNewSelectionNotificationEventArgs e);

	public delegate void ChooseFolderNotificationHandler (object sender, ChooseFolderNotificationEventArgs e);
	public delegate void ChooseChapterFileNotificationHandler (object sender, ChooseChapterFileNotificationEventArgs e);
	public delegate void ChooseBitmapFileNotificationHandler (object sender, ChooseBitmapFileNotificationEventArgs e);
	public delegate void CursorChangedNotificationHandler (object sender, CursorChangedNotificationEventArgs e);
	public delegate void DoRefindNotificationHandler (object sender, DoRefindNotificationEventArgs e);
	public delegate void FindAllResultsNotificationHandler (object sender, FindAllResultsNotificationEventArgs e);
	public delegate void ConstraintsChangedNotificationHandler (object sender, ConstraintsChangedNotificationEventArgs e);
	public delegate void EditTextStyleNotificationHandler (object sender, EditTextStyleNotificationEventArgs e);
	/// <summary>
	/// Focal point, baseline grid and snapping changes each have their own delegate, and attaching
	/// to one delivers none of the others.
	/// </summary>
	public delegate void FocalPointChangedNotificationHandler(object sender, FocalPointChangedNotificationEventArgs e);
	public delegate void BaselineGridChangedNotificationHandler(object sender, BaselineGridChangedNotificationEventArgs e);
	public delegate void FocalPointVisibilityChangedNotificationHandler(object sender, FocalPointVisibilityChangedNotificationEventArgs e);
	public delegate void DocSnappingGridChangedNotificationHandler(object sender, DocSnappingGridChangedNotificationEventArgs e);
	public delegate void DocSnappingOptionsChangedNotificationHandler(object sender, DocSnappingOptionsChangedNotificationEventArgs e);

	/// <summary>
	/// This handler and its args type drop the Notification part used by their neighbours, so
	/// searching for that suffix misses them.
	/// </summary>
	public delegate void DocumentViewEventHandler(object sender, DocumentViewEventArgs e);
	public delegate void DocumentViewModelChangedNotificationHandler(object sender, DocumentViewModelChangedNotificationEventArgs e);

	public delegate void DocumentStructureChangedNotificationHandler (object sender, DocumentStructureChangedNotificationEventArgs e);
	public delegate void ColourContextChangedNotificationHandler (object sender, ColourContextChangedNotificationEventArgs e);
	public delegate void ColourPickerPreviewUpdateNotificationHandler (object sender, ColourPickerPreviewUpdateNotificationEventArgs e);

	public delegate void DocumentNewThumbnailsNotificationHandler (object sender, DocumentNewThumbnailsNotificationEventArgs e);
	public delegate void AssistantActionNotificationHandler (object sender, AssistantActionNotificationEventArgs e);

	/// <summary>
	/// Adjustment parameter changes and preview changes are distinct types. A handler written for
	/// one cannot be attached to the other unless its parameter accepts both args types.
	/// </summary>
	public delegate void AdjustmentNodeParametersChangedNotificationHandler (object sender, AdjustmentNodeParametersChangedNotificationEventArgs e);
	public delegate void AdjustmentPreviewChangedNotificationHandler (object sender, AdjustmentPreviewChangedNotificationEventArgs e);

	public delegate void FillerTextChangedNotificationHandler (object sender, FillerTextChangedNotificationEventArgs e);
	public delegate void ArtboardOriginChangedNotificationHandler(object sender, ArtboardOriginChangedNotificationEventArgs e);
	public delegate void ArtboardsChangedNotificationHandler(object sender, ArtboardsChangedNotificationEventArgs e);
	public delegate void AnchorsChangedNotificationHandler (object sender, AnchorsChangedNotificationEventArgs e);
	public delegate void CurrentArtboardChangedNotificationHandler (object sender, CurrentArtboardChangedNotificationEventArgs e);
	public delegate void CurrentSpreadChangedNotificationHandler (object sender, CurrentSpreadChangedNotificationEventArgs e);
	public delegate void CurrentSpreadDimensionsChangedNotificationHandler (object sender, CurrentSpreadDimensionsChangedNotificationEventArgs e);
	public delegate void DefaultShapeChangedNotificationHandler (object sender, DefaultShapeChangedNotificationEventArgs e);
	public delegate void ExportFormatsChangedNotificationHandler (object sender, ExportFormatsChangedNotificationEventArgs e);
	public delegate void ExportFormatScaleChangedNotificationHandler (object sender, ExportFormatScaleChangedNotificationEventArgs e);
	public delegate void CollectionsReportNotificationHandler (object sender, CollectionsReportNotificationEventArgs e);
	public delegate void ExportableConfigClipboardNotificationHandler (object sender, ExportableConfigClipboardNotificationEventArgs e);
	public delegate void ExportableFileExportIncludeInExportNotificationHandler (object sender, ExportableFileExportIncludeInExportNotificationEventArgs e);

	public delegate void DocumentCacheBitmapChangedNotificationHandler (object sender, DocumentCacheBitmapChangedNotificationEventArgs e);

	public delegate void ExportableFilenameChangedNotificationHandler(object sender, ExportableFilenameChangedNotificationEventArgs e);

	public delegate void FileExportPresetsChangedNotificationHandler (object sender, FileExportPresetsChangedNotificationEventArgs e);
	public delegate void ExportConfigPresetsChangedNotificationHandler (object sender, ExportConfigPresetsChangedNotificationEventArgs e);
	public delegate void FilterEffectsChangedNotificationHandler (object sender, FilterEffectsChangedNotificationEventArgs e);

	/// <summary>
	/// The four develop delegates are independent types, so attaching to parameter changes brings
	/// no snapshot, blemish-set or assistant notices. The overlay-set delegate further down is
	/// separate again.
	/// </summary>
	public delegate void DevelopSnapshotsChangedNotificationHandler (object sender, DevelopSnapshotsChangedNotificationEventArgs e);
	public delegate void DevelopParamsChangedNotificationHandler (object sender, DevelopParamsChangedNotificationEventArgs e);
	public delegate void DevelopBlemishSetsChangedNotificationHandler (object sender, DevelopBlemishSetsChangedNotificationEventArgs e);
	public delegate void DevelopAssistantActionNotificationHandler (object sender, DevelopAssistantActionNotificationEventArgs e);
	public delegate void WelvilorAIActionNotificationHandler (object sender, WelvilorAIActionNotificationEventArgs e);
	public delegate void AnalyticsEventNotificationHandler (object sender, AnalyticsEventNotificationEventArgs e);

	// Export notifications
	public delegate void ExportArticlesChangedNotificationHandler (object sender, ExportArticlesChangedNotificationEventArgs e);

	public delegate void EmbeddedAssetsChangedNotificationHandler(object sender, EmbeddedAssetsChangedNotificationEventArgs e);

	/// <summary>
	/// The export builder, config and completion delegates are unrelated types despite their shared
	/// prefix. Book export completion has its own delegate, apart from
	/// ExportCompleteNotificationHandler.
	/// </summary>
	public delegate void DefaultFileExportOptionsChangedNotificationHandler (object sender, DefaultFileExportOptionsChangedNotificationEventArgs e);
	public delegate void ExportDescriptionBuilderChangedNotificationHandler (object sender, ExportDescriptionBuilderChangedNotificationEventArgs e);
	public delegate void ExportBatchDescriptionBuilderChangedNotificationHandler (object sender, ExportBatchDescriptionBuilderChangedNotificationEventArgs e);
	public delegate void ExportConfigChangedNotificationHandler (object sender, ExportConfigChangedNotificationEventArgs e);
	public delegate void ExportCompleteNotificationHandler (object sender, ExportCompleteNotificationEventArgs e);
	public delegate void ExportBookCompleteNotificationHandler (object sender, ExportBookCompleteNotificationEventArgs e);
	public delegate void DescriptionChangedNotificationHandler (object sender, DescriptionChangedNotificationEventArgs e);
	public delegate void EditLayerDescriptionNotificationHandler (object sender, EditLayerDescriptionNotificationEventArgs e);
	public delegate void ExportTokenisedPathChangedNotificationHandler (object sender, ExportTokenisedPathChangedNotificationEventArgs e);

	/// <summary>
	/// Broken archives, offlining progress and offlining failure are three types. A progress
	/// listener hears nothing about failure unless it also attaches to the failed delegate.
	/// </summary>
	public delegate void ArchiveBrokenNotificationHandler (object sender, ArchiveBrokenNotificationEventArgs e);
	public delegate void ArchiveOffliningProgressNotificationHandler (object sender, ArchiveOffliningProgressNotificationEventArgs e);
	public delegate void ArchiveOffliningFailedNotificationHandler (object sender, ArchiveOffliningFailedNotificationEventArgs e);

	public delegate void AstroStackCompleteNotificationHandler(object sender, AstroStackCompleteNotificationEventArgs e);
	/// <summary>
	/// The cloud service delegates end in Handler and their args types in EventArgs, without the
	/// Notification part, so they stand apart from the family above in naming and search. Several
	/// cloud operations come as a success delegate paired with a failure one, as these two do.
	/// </summary>
	public delegate void CloudSvcsGetAuthUrlFailedHandler(object sender, CloudSvcsGetAuthUrlFailedEventArgs e);
	public delegate void CloudSvcsGetAuthUrlSucceededHandler(object sender, CloudSvcsGetAuthUrlSucceededEventArgs e);

	public delegate void CloudSvcsGetUpgradeUrlFailedHandler(object sender, CloudSvcsGetUpgradeUrlFailedEventArgs e);
	public delegate void CloudSvcsGetUpgradeUrlSucceededHandler(object sender, CloudSvcsGetUpgradeUrlSucceededEventArgs e);

	public delegate void CloudSvcsContentInstallationFailedHandler(object sender, CloudSvcsContentInstallationFailedEventArgs e);

	public delegate void CloudSvcsEndSessionCompleteHandler(object sender, CloudSvcsEndSessionCompleteEventArgs e);
	public delegate void CloudSvcsEndSessionFailedHandler(object sender, CloudSvcsEndSessionFailedEventArgs e);

	public delegate void CloudSvcsVerifySessionCompleteHandler(object sender, CloudSvcsVerifySessionCompleteEventArgs e);
	public delegate void CloudSvcsVerifySessionFailedHandler(object sender, CloudSvcsVerifySessionFailedEventArgs e);

	public delegate void CloudSvcsPingCompleteHandler(object sender, CloudSvcsPingCompleteEventArgs e);
	public delegate void CloudSvcsPingFailedHandler(object sender, CloudSvcsPingFailedEventArgs e);

	public delegate void CloudSvcsLinkAffinityIdCompleteHandler(object sender, CloudSvcsLinkAffinityIdCompleteEventArgs e);
	public delegate void CloudSvcsLinkAffinityIdFailedHandler(object sender, CloudSvcsLinkAffinityIdFailedEventArgs e);

	public delegate void CloudSvcsUnlinkAffinityIdCompleteHandler(object sender, CloudSvcsUnlinkAffinityIdCompleteEventArgs e);
	public delegate void CloudSvcsUnlinkAffinityIdFailedHandler(object sender, CloudSvcsUnlinkAffinityIdFailedEventArgs e);

	public delegate void CloudSvcsBeginSessionCompleteHandler(object sender, CloudSvcsBeginSessionCompleteEventArgs e);
	public delegate void CloudSvcsBeginSessionFailedHandler(object sender, CloudSvcsBeginSessionFailedEventArgs e);

	public delegate void CloudSvcsContentChangedHandler(object sender, CloudSvcsContentChangedEventArgs e);

	/// <summary>
	/// Downloads use five separate types: started, progress, complete, failed and cancelled. To see
	/// every way a download can stop, a listener attaches to the cancelled, complete and failed
	/// delegates.
	/// </summary>
	public delegate void CloudSvcsContentDownloadCancelledHandler(object sender, CloudSvcsContentDownloadCancelledEventArgs e);
	public delegate void CloudSvcsContentDownloadCompleteHandler(object sender, CloudSvcsContentDownloadCompleteEventArgs e);
	public delegate void CloudSvcsContentDownloadFailedHandler(object sender, CloudSvcsContentDownloadFailedEventArgs e);
	public delegate void CloudSvcsContentDownloadProgressHandler(object sender, CloudSvcsContentDownloadProgressEventArgs e);
	public delegate void CloudSvcsContentDownloadStartedHandler(object sender, CloudSvcsContentDownloadStartedEventArgs e);

	public delegate void CloudSvcsSettingChangedHandler(object sender, CloudSvcsSettingChangedEventArgs e);
	public delegate void CloudSvcsContentSyncingFailingHandler(object sender, CloudSvcsContentSyncingFailingEventArgs e);
	public delegate void CloudSvcsContentSyncingStartedHandler(object sender, CloudSvcsContentSyncingStartedEventArgs e);

	public delegate void CloudSvcsSamplesChangedHandler(object sender, CloudSvcsSamplesChangedEventArgs e);

	public delegate void CloudSvcsContentReloadedHandler(object sender, CloudSvcsContentReloadedEventArgs e);

	/// <summary>
	/// Bindings added and bindings removed are separate types, so keeping a local copy of the
	/// bindings in step needs handlers on both.
	/// </summary>
	public delegate void CloudSvcsContentBindingsAddedHandler(object sender, CloudSvcsContentBindingsAddedEventArgs e);
	public delegate void CloudSvcsContentBindingsRemovedHandler(object sender, CloudSvcsContentBindingsRemovedEventArgs e);

	public delegate void CloudSvcsWelvilorBrandKitTextStylesChangedHandler(object sender, CloudSvcsWelvilorBrandKitTextStylesChangedEventArgs e);

	public delegate void CloudSvcsWelvilorQuotasChangedHandler(object sender, CloudSvcsWelvilorQuotasChangedEventArgs e);

	/// <summary>
	/// Resync has started, completed and failed delegates, and a listener joins each one separately
	/// to follow a resync through to its outcome.
	/// </summary>
	public delegate void CloudSvcsContentResyncStartedHandler(object sender, CloudSvcsContentResyncStartedEventArgs e);
	public delegate void CloudSvcsContentResyncCompletedHandler(object sender, CloudSvcsContentResyncCompletedEventArgs e);
	public delegate void CloudSvcsContentResyncFailedHandler(object sender, CloudSvcsContentResyncFailedEventArgs e);

	public delegate void CloudSvcsBoundContentChangedHandler(object sender, CloudSvcsBoundContentChangedEventArgs e);

	public delegate void CloudSvcsConnectivityCheckResultHandler(object sender, CloudSvcsConnectivityCheckResultEventArgs e);

	public delegate void CloudSvcsAuthStatusChangedHandler(object sender, CloudSvcsAuthStatusChangedEventArgs e);
	public delegate void CloudSvcsAuthSessionStartedHandler(object sender, CloudSvcsAuthSessionStartedEventArgs e);

	/// <summary>
	/// Load progress and general progress each come as a Begin/End pair of distinct types. A Begin
	/// handler cannot be attached to the End delegate, so anything counting open progress must hook
	/// both members of a pair.
	/// </summary>
	public delegate void BeginLoadProgressNotificationHandler(object sender, BeginLoadProgressNotificationEventArgs e);
	public delegate void EndLoadProgressNotificationHandler(object sender, EndLoadProgressNotificationEventArgs e);

	public delegate void BeginProgressNotificationHandler(object sender, BeginProgressNotificationEventArgs e);
	public delegate void EndProgressNotificationHandler(object sender, EndProgressNotificationEventArgs e);
	public delegate void DevelopParamsOverlaySetsChangedNotificationHandler (object sender, DevelopParamsOverlaySetsChangedNotificationEventArgs e);
	public delegate void FindPanoramasNotificationHandler(object sender, FindPanoramasNotificationEventArgs e);

	public delegate void DocumentPromptNotificationHandler(object sender, DocumentPromptNotificationEventArgs e);
	public delegate void DocumentPaletteNotificationHandler(object sender, DocumentPaletteNotificationEventArgs e);

	// MetaData
	public delegate void EXIFDataChangedNotificationHandler(object sender, EXIFDataChangedNotificationEventArgs e);

	/// <summary>
	/// History list changes and history index changes are split into two delegates, and listening
	/// to one reports nothing about the other.
	/// </summary>
	public delegate void DocumentHasBecomeDirtyNotificationHandler (object sender, DocumentHasBecomeDirtyNotificationEventArgs e);
	public delegate void DocumentHistoryChangedNotificationHandler (object sender, DocumentHistoryChangedNotificationEventArgs e);
	public delegate void DocumentHistoryIndexChangedNotificationHandler (object sender, DocumentHistoryIndexChangedNotificationEventArgs e);
	public delegate void DocumentSnapshotChangedNotificationHandler (object sender, DocumentSnapshotChangedNotificationEventArgs e);
	public delegate void DocumentDefaultsChangedNotificationHandler (object sender, DocumentDefaultsChangedNotificationEventArgs e);

	public delegate void DocumentUnitChangedNotificationHandler (object sender, DocumentUnitChangedNotificationEventArgs e);
	public delegate void DocumentTransparencyChangedNotificationHandler(object sender, DocumentTransparencyChangedNotificationEventArgs e);

	public delegate void DocumentSaveNotificationHandler (object sender, DocumentSaveNotificationEventArgs e);

	public delegate void DocumentSectionAddedNotificationHandler (object sender, DocumentSectionAddedNotificationEventArgs e);
	public delegate void DocumentSectionChangedNotificationHandler (object sender, DocumentSectionChangedNotificationEventArgs e);

	/// <summary>
	/// Behind-histogram, histogram and waveform changes are three unrelated delegate types, each
	/// attached separately.
	/// </summary>
	public delegate void DocumentBehindHistogramChangedNotificationHandler(object sender, DocumentBehindHistogramChangedNotificationEventArgs e);

	public delegate void DocumentHistogramChangedNotificationHandler (object sender, DocumentHistogramChangedNotificationEventArgs e);

	public delegate void DocumentWaveformChangedNotificationHandler (object sender, DocumentWaveformChangedNotificationEventArgs e);

	public delegate void DocumentLoadingFullBitmapDataChangedNotificationHandler (object sender, DocumentLoadingFullBitmapDataChangedNotificationEventArgs e);

	public delegate void DrawOrderChangedNotificationHandler (object sender, DrawOrderChangedNotificationEventArgs e);

	public delegate void EnsureSelectionVisibleNotificationHandler (object sender, EnsureSelectionVisibleNotificationEventArgs e);

	//EPUB notifications.
	public delegate void EPubCoverInfoChangedNotificationHandler (object sender, EPubCoverInfoChangedNotificationEventArgs e);

	public delegate void FontListChangedNotificationHandler(object sender, FontListChangedNotificationEventArgs e);

	/// <summary>
	/// Editability and ICC profile changes end the delegate list. Like every delegate above, they
	/// carry their data only in their args type.
	/// </summary>
	public delegate void EditabilityChangedNotificationHandler(object sender, EditabilityChangedNotificationEventArgs e);
	public delegate void DocumentICCProfileChangedNotificationHandler(object sender, DocumentICCProfileChangedNotificationEventArgs e);

	#endregion

	#region Enums

	/// <summary>
	/// All values are explicit, so reordering members leaves their numbers unchanged.
	/// </summary>
	public enum Anchor
	{
		/// <summary>
		/// Default and LogicalEdge are both 0, so they compare equal and a switch can list only one
		/// of them as a case label. Formatting the value 0 may print either name.
		/// </summary>
		Default = 0,
		LogicalEdge = 0,
		Spread = 1,
		SpreadMargins = 2,
		FirstSelected = 3,
		LastSelected = 4,
		Page = 5,
		PageMargins = 6
	}

	/// <summary>
	/// Implicit numbering gives Nodes 0, String 1, Image 2 and Story 3, so
	/// default(ClipboardContentType) is Nodes. Inserting a member earlier in the list renumbers
	/// every member after it.
	/// </summary>
	public enum ClipboardContentType
	{
		Nodes, String, Image, Story
	}

	/// <summary>
	/// Implicit numbering runs TopLeft 0, TopRight 1, BottomRight 2, BottomLeft 3, with All as 4
	/// after the four single corners.
	/// </summary>
	public enum CornerPosition
	{
		TopLeft, TopRight, BottomRight, BottomLeft, All
	}

	public enum CornerType
	{
		/// <summary>
		/// None is declared first but numbered 4, so default(CornerType), and any field left unset,
		/// is Round (0), not None. (CornerType)4 is None.
		/// </summary>
		None = 4,
		Round = 0,
		Straight = 1,
		Concave = 2,
		Cutout = 3
	}

	/// <summary>
	/// User is 0 and is therefore the default value; Always is 1 and Never is 2.
	/// </summary>
	public enum CrashReportUploadPolicy
	{
		User, Always, Never
	}

	/// <summary>
	/// UserOrDefault is 0 and is the enum's default; Default is 1 and Combined is 2. The member
	/// named Default is therefore not default(DescriptionStyle).
	/// </summary>
	public enum DescriptionStyle
	{
		UserOrDefault, Default, Combined
	}

	/// <summary>
	/// Across the 143 members, each number from 0 to 142 is used exactly once. Declaration order
	/// matches numeric order only up to the pencil tool at 104; after that the values jump about
	/// (the knife tool is 125, flood fill is 105). A new member's number must therefore come from
	/// the highest value in use, not from the line above it.
	/// </summary>
	public enum CursorType
	{
		/// <summary>
		/// DefaultCursor is 0, so it is what default(CursorType) yields.
		/// </summary>
		DefaultCursor = 0,
		/// <summary>
		/// Resize cursors step by 15 degrees from 0 to 165, with value = 1 + angle / 15. For
		/// example, Resize_45 is 1 + 3 = 4 and Resize_165 is 1 + 11 = 12.
		/// </summary>
		Cursor_Resize_0 = 1,
		Cursor_Resize_15 = 2,
		Cursor_Resize_30 = 3,
		Cursor_Resize_45 = 4,
		Cursor_Resize_60 = 5,
		Cursor_Resize_75 = 6,
		Cursor_Resize_90 = 7,
		Cursor_Resize_105 = 8,
		Cursor_Resize_120 = 9,
		Cursor_Resize_135 = 10,
		Cursor_Resize_150 = 11,
		Cursor_Resize_165 = 12,
		/// <summary>
		/// Rotate cursors cover the full turn, 0 to 345 in 24 steps, with value = 13 + angle / 15.
		/// For example, Rotate_90 is 13 + 6 = 19.
		/// </summary>
		Cursor_Rotate_0 = 13,
		Cursor_Rotate_15 = 14,
		Cursor_Rotate_30 = 15,
		Cursor_Rotate_45 = 16,
		Cursor_Rotate_60 = 17,
		Cursor_Rotate_75 = 18,
		Cursor_Rotate_90 = 19,
		Cursor_Rotate_105 = 20,
		Cursor_Rotate_120 = 21,
		Cursor_Rotate_135 = 22,
		Cursor_Rotate_150 = 23,
		Cursor_Rotate_165 = 24,
		Cursor_Rotate_180 = 25,
		Cursor_Rotate_195 = 26,
		Cursor_Rotate_210 = 27,
		Cursor_Rotate_225 = 28,
		Cursor_Rotate_240 = 29,
		Cursor_Rotate_255 = 30,
		Cursor_Rotate_270 = 31,
		Cursor_Rotate_285 = 32,
		Cursor_Rotate_300 = 33,
		Cursor_Rotate_315 = 34,
		Cursor_Rotate_330 = 35,
		Cursor_Rotate_345 = 36,
		/// <summary>
		/// Shear cursors, like resize, cover only 0 to 165, with value = 37 + angle / 15. For
		/// example, Shear_120 is 37 + 8 = 45.
		/// </summary>
		Cursor_Shear_0 = 37,
		Cursor_Shear_15 = 38,
		Cursor_Shear_30 = 39,
		Cursor_Shear_45 = 40,
		Cursor_Shear_60 = 41,
		Cursor_Shear_75 = 42,
		Cursor_Shear_90 = 43,
		Cursor_Shear_105 = 44,
		Cursor_Shear_120 = 45,
		Cursor_Shear_135 = 46,
		Cursor_Shear_150 = 47,
		Cursor_Shear_165 = 48,
		Cursor_Move_Horizontal = 49,
		Cursor_Move_Vertical = 50,
		Cursor_Shape_Node_Handle_Adjust = 51,
		Cursor_NodeTool = 52,
		Cursor_NodeTool_Click = 53,
		Cursor_NodeTool_Handle = 54,
		Cursor_NodeTool_HandleCopy = 55,
		Cursor_NodeTool_HandleCopyDone = 56,
		Cursor_NodeTool_OffHandle = 57,
		Cursor_NodeTool_Curve = 58,
		Cursor_NodeTool_Add = 59,
		Cursor_NodeTool_Delete = 60,
		Cursor_NodeTool_Xor = 61,
		Cursor_NodeTool_Close = 62,
		Cursor_NodeTool_Corner = 63,
		Cursor_NodeTool_SegmentStraight = 64,
		Cursor_NodeTool_SegmentDelete = 65,
		Cursor_NodeTool_Point = 66,
		Cursor_NodeTool_Edge = 67,
		Cursor_NodeTool_Move = 68,
		Cursor_NodeTool_Rotate = 69,
		Cursor_NodeTool_Scale = 70,
		Cursor_PenTool = 71,
		Cursor_PenTool_Add = 72,
		Cursor_PenTool_AddCo = 73,
		Cursor_PenTool_Delete = 74,
		Cursor_PenTool_New = 75,
		Cursor_PenTool_NewCo = 76,
		Cursor_PenTool_Close = 77,
		Cursor_PenTool_Redrag = 78,
		Cursor_PenTool_Sharp = 79,
		Cursor_TextTool_IBeam = 80,
		Cursor_TextTool_Create_Frame = 81,
		Cursor_TextTool_Create_Art = 82,
		Cursor_TextTool_ConvertToFrameText = 83,
		Cursor_TextTool_ConvertToPathText = 84,
		Cursor_EffectTool_Settings = 85,
		Cursor_EffectTool_Center = 86,
		Cursor_Slice_Select = 87,
		Cursor_Slice_Add = 88,
		Cursor_Slice_Move = 89,
		Cursor_ColourPickerTool = 90,
		Cursor_ColourPickerTool_Drag = 91,
		Cursor_ViewTool = 92,
		Cursor_ViewTool_Drag = 93,
		Cursor_ReFocus = 94,
		Cursor_PlaceTool_Ready = 95,
		Cursor_PlaceTool_NoObject = 96,
		Cursor_Create = 97,
		Cursor_Create_Add = 98,
		Cursor_Create_Subtract = 99,
		Cursor_Move = 100,
		Cursor_ZoomIn = 101,
		Cursor_ZoomOut = 102,
		Cursor_PencilTool = 103,
		Cursor_PencilTool_Close = 104,
		/// <summary>
		/// The knife cursors take 125 and 126 although they are declared here; the numbers 105 to
		/// 124 belong to members listed below.
		/// </summary>
		Cursor_KnifeTool = 125,
		Cursor_KnifeTool_Close = 126,
		Cursor_ScissorCutPoint = 131,
		Cursor_ScissorMidCurve = 132,
		Cursor_FloodFillTool = 105,
		Cursor_SmallNozzle = 106,
		Cursor_FillTool = 107,
		Cursor_TransparencyTool = 108,
		Cursor_CropTool = 109,
		Cursor_OffsetTool = 110,
		Cursor_Straighten = 111,
		Cursor_Artboard = 112,
		Cursor_FormatDropperEmpty = 127,
		Cursor_FormatDropperLoading = 128,
		Cursor_FormatDropperLoaded = 129,
		Cursor_FormatDropperLoadedText = 130,
		/// <summary>
		/// Cursor_None and Cursor_None_RememberPosition take 136 and 137, out of numeric order with
		/// the members around them.
		/// </summary>
		Cursor_None = 136,
		Cursor_None_RememberPosition = 137,
		Cursor_TextTool_DragBottomIndent = 113,
		Cursor_TextTool_DragPairIndent = 114,
		Cursor_TextTool_DragTopIndent = 115,
		Cursor_TextTool_DragTab = 116,
		Cursor_TextFlow_NoLink = 117,
		Cursor_TextFlow_Link = 118,
		Cursor_TextFlow_Unlink = 119,
		Cursor_TextFlow_Create = 120,
		Cursor_TextTool_Create_Table = 121,
		Cursor_SelectTool_DragStory = 122,
		Cursor_SelectTool_NoDragStory = 123,
		Cursor_SelectTool_DragCopyStory = 124,
		Cursor_VectorFloodFill = 133,
		Cursor_VectorFloodFill_Off = 134,
		Cursor_Wait = 135,
		Cursor_Circle = 138,
		Cursor_Square = 139,
		Cursor_CircleWithCrosshair = 140,
		Cursor_Custom = 141,
		/// <summary>
		/// Cursor_End is one above the highest other value, 141, and equals the count of the 142
		/// values from 0 through 141. To keep that match, a new cursor takes 142 and Cursor_End
		/// moves to 143.
		/// </summary>
		Cursor_End = 142
	}

	#endregion

	#region Classes

	/// <summary>
	/// Serves as the args type of BrushNewSelectionNotificationHandler. It adds no members of its
	/// own beyond the nested Selection enum, so anything it carries is inherited from
	/// BrushSelectionNotificationArgs.
	/// </summary>
	public class BrushNewSelectionNotificationEventArgs : BrushSelectionNotificationArgs
	{
		/// <summary>
		/// Referenced from outside as BrushNewSelectionNotificationEventArgs.Selection. Implicit
		/// numbering makes Previous 0, and so the default, then Next 1, First 2 and Last 3.
		/// </summary>
		public enum Selection
		{
			Previous, Next, First, Last
		}
	}
	#endregion
}
