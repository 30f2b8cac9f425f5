/*
 * Configures the page-layout workspace: fixed capability answers, the full main menu tree, a
 * selection-dependent text context menu, the default docking layout of studio panels, keyboard
 * shortcuts, toolbar contents and tool pane contents. GetDefaultMenu assembles the top-level menus
 * and hands the Text menu to CreateTextMenu, which calls the small submenu builders further down;
 * AddTextMenuItems reuses several of the same builders, and each builder in this class constructs
 * new item objects on every call, so no two menus share item instances. The class declares no
 * fields, so its varying inputs are only Application.Current.AllowBenchmark,
 * Application.Current.SupportsCrossReferences and, for the context menu, the static selection
 * checks on the anchor, hyperlink and cross-reference commands. Because nothing is cached, Clone
 * can return a new instance.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using ResourceStrings = Velmelia.Affinity.Resources.StringTable;

using Key = System.Windows.Input.Key;
using System.Collections.ObjectModel;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.Workspaces;

public class LayoutWorkspace : Workspace
{
	public override Type CommandType
	{
		// Gives the command's Type rather than an instance, so reading this property creates no
		// command object; SwitchToLayoutWorkspaceCommand is the type paired with this workspace.
		get { return typeof( SwitchToLayoutWorkspaceCommand ); }
	}

	/// <summary>
	/// The workspace starts in the Node tool. The same ToolType.Node is bound to the V key in the
	/// ToolTypes list of GetDefaultShortcuts, so changing the starting tool here leaves that key
	/// binding untouched unless it is edited too.
	/// </summary>
	public override ToolType DefaultTool
	{
		get
		{
			return ToolType.Node;
		}
	}

	/// <summary>
	/// Like most capability getters in this class, this returns a constant and reads no document or
	/// application state, so the answer is the same on every call and for every open document.
	/// </summary>
	public override bool AreSamplersVisible
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// A fixed false. It does not affect the File menu, which still lists ExportDocumentCommand and
	/// ExportTemplateCommand, nor the Alt+Ctrl+Shift+S binding for ExportDocumentCommand, because
	/// those are listed independently in GetDefaultMenu and GetDefaultShortcuts.
	/// </summary>
	public override bool IsExportVisible
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// A fixed false, in line with AreSamplersVisible and SupportsPixelLayer, which also return
	/// false without any condition.
	/// </summary>
	public override bool IsRasterView
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Fixed false. Menu contents are listed explicitly in GetDefaultMenu and are not filtered by
	/// this flag anywhere in this class, so entries such as SelectObjectPixelLayersCommand and the
	/// pixel view modes are still built.
	/// </summary>
	public override bool SupportsPixelLayer
	{
		get { return false; }
	}

	/// <summary>
	/// A literal that is not looked up in the resource table, unlike LocalName, so it reads
	/// "Publisher" whatever the UI language; code matching workspaces by Name sees the same text in
	/// every culture.
	/// </summary>
	public override string Name
	{
		get
		{
			return "Publisher";
		}
	}

	/// <summary>
	/// Fetched from the StringTable resources on every get and not stored in the workspace, so it
	/// reflects whatever the resource lookup returns at that moment.
	/// </summary>
	public override string LocalName
	{
		get
		{
			return ResourceStrings.LayoutWorkspace;
		}
	}

	/// <summary>
	/// Constant false; like the other flags it ignores the document, so it cannot be switched on
	/// for a particular file from this class.
	/// </summary>
	public override bool RequiresSecondaryCache
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Constant true. The Layer and Select menus in GetDefaultMenu are listed regardless of this
	/// value, so the two stay consistent only because both are fixed here.
	/// </summary>
	public override bool SupportsLayersAndMarquees
	{
		get { return true; }
	}

	/// <summary>
	/// Picture frame brush is the preferred brush; the default tool pane from GetDefaultTools
	/// likewise includes the PictureFrameRectangle and PictureFrameEllipse tools.
	/// </summary>
	public override PreferredBrushType PreferredBrush
	{
		get { return PreferredBrushType.PictureFrameBrush; }
	}

	/// <summary>
	/// Constant true, with no dependence on the current fill or stroke state.
	/// </summary>
	public override bool DrawColourContextAsLine
	{
		get { return true; }
	}

	/// <summary>
	/// Constant true for every instance, since the getter reads no state.
	/// </summary>
	public override bool IsPersistent
	{
		get { return true; }
	}

	/// <summary>
	/// Constant false; none of the menus or shortcuts built in this class look at it.
	/// </summary>
	public override bool HasMacroRestrictions
	{
		get { return false; }
	}

	/// <summary>
	/// Uses the fully qualified WorkspaceIds.PublisherPersona constant. The Name literal
	/// "Publisher" is a separate value and nothing in this class ties the two together, so renaming
	/// one leaves the other as it was.
	/// </summary>
	public override string AffinityId
	{
		get { return Velmelia.Interop.Persona.Workspaces.WorkspaceIds.PublisherPersona; }
	}

	#region Text (Layout Workspace) Expander states

	/// <summary>
	/// Override to indicate if the text ruler expander element can be expanded.
	/// </summary>
	/// <param name="bDefault">Expected default state.</param>
	/// <returns>True if can be expanded, false if not.</returns>
	public override bool AllowTextRuler( bool bDefault )
	{
		// bDefault is ignored; the ruler expander is allowed for any default the caller passes.
		return true;
	}

	/// <summary>
	/// Override to indicate if the text frame panel expander element can be expanded.
	/// </summary>
	/// <param name="bDefault">Expected default state.</param>
	/// <returns>True if can be expanded, false if not.</returns>
	public override bool AllowTextFramePanel( bool bDefault )
	{
		// bDefault is ignored here as well, so the text frame panel is allowed for every input.
		return true;
	}

	/// <summary>
	/// Carries no documentation of its own but behaves like its neighbours in this region: table
	/// text is allowed and bDefault plays no part in the answer.
	/// </summary>
	public override bool AllowTableText( bool bDefault )
	{
		return true;
	}

	/// <summary>
	/// Override to indicate if creating path text is possible.
	/// </summary>
	/// <param name="bDefault">The default value.</param>
	/// <returns>If true, creating path text is possible. In the Layout Workspace it is enabled.</returns>
	public override bool CanCreatePathText( bool bDefault )
	{
		// Returns true without consulting bDefault, so path text creation cannot be turned off
		// through the default value in this workspace.
		return true;
	}
	/// <summary>
	/// Override to indicate if creating text columns is possible.
	/// </summary>
	/// <param name="bDefault">The default value.</param>
	/// <returns>If true, creating text columns is possible. In the Layout Workspace it is enabled.</returns>
	public override bool CanCreateTextColumns( bool bDefault )
	{
		// Same pattern as CanCreatePathText: true for any bDefault.
		return true;
	}
	#endregion


	/// <summary>
	/// Allow subclass to control whether the rotation is
	/// set for the view in the UI by this workspace
	/// </summary>
	public override bool AllowViewRotation( bool bDefault )
	{
		// bDefault plays no part; the answer is false for every input, even though the View menu
		// still lists the Rotate submenu and GetDefaultShortcuts binds ResetRotationCommand.
		return false;
	}


	/// <summary>
	/// Builds the whole main menu from scratch on each call and returns it read-only. Submenus are
	/// WorkspaceMenuItem objects made from a resource label and a child list; leaf entries are made
	/// from a command Type, sometimes with an explicit label as in the adjustment-layer entries,
	/// and separators are items of their own. DynamicWorkspaceMenuItem, the recent-documents and
	/// views items, DocumentMetadataMenuItem and the convert-to-text items sit in the same lists as
	/// ordinary entries.
	/// </summary>
	public override System.Collections.ObjectModel.ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
	{
		// The top-level order is File, Edit, Document, Text, Table, Layer, Select, View, Window
		// and Help, as written in this initializer. File must stay at index 0, because the
		// benchmark block below inserts into menu[0] by position and would otherwise land in a
		// different top-level menu.
		List<WorkspaceMenuItem> menu = new()
		{
			new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_File, new List<WorkspaceMenuItem>
			{
				CreatePersonasMenu(),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(NewDocumentCommand)),
				new WorkspaceMenuItem(typeof(NewBookCommand)),
				new WorkspaceMenuItem( typeof( NewDocumentFromLastPresetCommand ) ),
				new WorkspaceMenuItem(typeof(OpenDocumentCommand)),
				new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_OpenRecent, new List<WorkspaceMenuItem>
					{
						new WorkspaceRecentMenuItems(),
						new WorkspaceMenuDynamicSeparator(),
						new WorkspaceMenuItem( typeof( MoreRecentDocumentsCommand ) ),
						new WorkspaceMenuItem( typeof( ClearRecentDocumentsCommand ) )
					}),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(CloseViewCommand)),
				new WorkspaceMenuItem(typeof(CloseAllViewsCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(SaveDocumentCommand)),
				new WorkspaceMenuItem(typeof(SaveDocumentAsCommand)),
				new WorkspaceMenuItem(typeof(SaveDocumentAsPackageCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(SaveHistoryWithDocumentCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(EditInDesignerCommand)),
				new WorkspaceMenuItem(typeof(EditInPhotoCommand)),
				new WorkspaceMenuItem( typeof( OpenFolderInExplorerCommand ) ),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(PlaceFileCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(ImportContentCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(ExportDocumentCommand)),
				new WorkspaceMenuItem( typeof( ExportTemplateCommand ) ),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(DocumentSetupCommand)),
				new DocumentMetadataMenuItem(),
				new WorkspaceMenuItem(typeof(PrintDocumentCommand)),
				new WorkspaceMenuSeparator(),
				CreateSendDocumentToPeerCommand(),
				new WorkspaceMenuDynamicSeparator(),
				CreateSignOutAndExitCommand(),
				new WorkspaceMenuItem(typeof(ExitCommand))
			} ),

			new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Edit,new List<WorkspaceMenuItem>
				{
					new DynamicWorkspaceMenuItem(typeof(UndoCommand)),
					new DynamicWorkspaceMenuItem(typeof(RedoCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(CutCommand)),
					new WorkspaceMenuItem(typeof(CopyCommand)),
					new WorkspaceMenuItem(typeof(PasteCommand)),
					new WorkspaceMenuItem(typeof(PasteSpecialCommand)),
					new WorkspaceMenuItem(typeof(PasteStyleCommand)),
					new WorkspaceMenuItem( typeof( PasteFXCommand ) ),
					new WorkspaceMenuItem(typeof(PasteInsideCommand)),
					new WorkspaceMenuItem(typeof(PasteWithoutFormatCommand)),
					new WorkspaceMenuItem(typeof(DuplicateObjectsCommand)),
					new WorkspaceMenuItem(typeof(DeleteObjectsCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Defaults, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(SynchroniseFromSelectionCommand)),
						new WorkspaceMenuItem(typeof(SaveDefaultsCommand)),
						new WorkspaceMenuItem(typeof(RevertDefaultsCommand)),
						new WorkspaceMenuItem(typeof(FactoryResetDefaultsCommand))
					}),
					new WorkspaceMenuItem(typeof(CreateStyleCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(PreferencesCommand))
				}),

			new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Document, new List<WorkspaceMenuItem>
			{
				new WorkspaceMenuItem(typeof(ToggleMasterSpreadCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(AddPageCommand)),
				new WorkspaceMenuSeparator(),
				new DynamicWorkspaceMenuItem(typeof(AddPagesCommand)),
				new DynamicWorkspaceMenuItem(typeof(DeletePagesCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(AddPagesFromFileCommand)),
				new WorkspaceMenuSeparator(),
				new DynamicWorkspaceMenuItem(typeof(FirstSpreadCommand)),
				new DynamicWorkspaceMenuItem(typeof(PreviousSpreadCommand)),
				new DynamicWorkspaceMenuItem(typeof(NextSpreadCommand)),
				new DynamicWorkspaceMenuItem(typeof(LastSpreadCommand)),
				new DynamicWorkspaceMenuItem(typeof(GotoPageCommand)),
				new DynamicWorkspaceMenuItem(typeof(PreviouslyViewedSpreadCommand)),
			}),

			CreateTextMenu(),

			new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Table, new List<WorkspaceMenuItem>
			{
				new WorkspaceMenuItem(typeof(InsertTableColumnCommand)),
				new WorkspaceMenuItem(typeof(DeleteTableColumnsCommand)),
				new WorkspaceMenuItem(typeof(InsertTableRowCommand)),
				new WorkspaceMenuItem(typeof(DeleteTableRowsCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(MergeTableSelectionCommand)),
				new WorkspaceMenuItem(typeof(SeparateTableSelectionCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(EvenlyDistributeTableColumnsCommand)),
				new WorkspaceMenuItem(typeof(EvenlyDistributeTableRowsCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(AutoFitTableRowCommand)),
				new WorkspaceMenuItem(typeof(AutoFitTableColumnCommand)),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Sort, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(SortTableByRowCommand)),
						new WorkspaceMenuItem(typeof(SortTableByRowDescendingCommand)),
						new WorkspaceMenuItem(typeof(SortTableByColumnCommand)),
						new WorkspaceMenuItem(typeof(SortTableByColumnDescendingCommand)),
						new WorkspaceMenuItem(typeof(TableSortOptionsCommand)),
					}),
				new WorkspaceMenuSeparator(),
				new WorkspaceMenuItem(typeof(SaveTableDefaultsCommand)),
			}),

			new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Layer, new List<WorkspaceMenuItem>
				{
					new WorkspaceMenuItem(typeof(GroupNodesCommand)),
					new WorkspaceMenuItem(typeof(UngroupNodesCommand)),
					new WorkspaceMenuItem(typeof(UngroupAllNodesCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Arrange, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(MoveToFrontCommand)),
						new WorkspaceMenuItem(typeof(ForwardOneCommand)),
						new WorkspaceMenuItem(typeof(BackOneCommand)),
						new WorkspaceMenuItem(typeof(MoveToBackCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(MoveInsideCommand)),
						new WorkspaceMenuItem(typeof(MoveOutsideCommand)),
					}),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Alignment, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(AlignLeftCommand)),
						new WorkspaceMenuItem(typeof(AlignCentreCommand)),
						new WorkspaceMenuItem(typeof(AlignRightCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(AlignTopCommand)),
						new WorkspaceMenuItem(typeof(AlignMiddleCommand)),
						new WorkspaceMenuItem(typeof(AlignBottomCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SpaceHorizontallyCommand)),
						new WorkspaceMenuItem(typeof(SpaceVerticallyCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(DistributeHorizontallyCommand)),
						new WorkspaceMenuItem(typeof(DistributeVerticallyCommand)),
					}),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Geometry, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(AddCommand)),
						new WorkspaceMenuItem(typeof(SubtractCommand)),
						new WorkspaceMenuItem(typeof(IntersectCommand)),
						new WorkspaceMenuItem(typeof(CombineCommand)),
						new WorkspaceMenuItem(typeof(DivideCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_Geometry_Compound, new List<WorkspaceMenuItem>
						{
							new WorkspaceMenuItem( typeof( CompoundAddCommand ) ),
							new WorkspaceMenuItem( typeof( CompoundSubtractCommand ) ),
							new WorkspaceMenuItem( typeof( CompoundIntersectCommand ) ),
							new WorkspaceMenuItem( typeof( CompoundCombineCommand ) ),
							new WorkspaceMenuItem( typeof( CompoundDivideCommand ) )
						} ),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(MergeCurvesCommand)),
						new WorkspaceMenuItem(typeof(SeparateCurvesCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(FillHolesCommand)),
						new WorkspaceMenuItem(typeof(RemoveInnerCurvesCommand)),
					}),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Transform, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(RotateAnticlockwiseCommand)),
						new WorkspaceMenuItem(typeof(RotateClockwiseCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(FlipHorizontalCommand)),
						new WorkspaceMenuItem(typeof(FlipVerticalCommand)),
					}),

						new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insertion, new List<WorkspaceMenuItem>
						{
							new WorkspaceMenuItem(typeof(InsertTargetDefaultCommand)),
							new WorkspaceMenuItem(typeof(InsertTargetBehindCommand)),
							new WorkspaceMenuItem(typeof(InsertTargetTopCommand)),
							new WorkspaceMenuItem(typeof(InsertTargetInsideCommand)),
						}),

					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(NewVectorLayerCommand)),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_New_Adjustment, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_ExposureAdjustment, typeof( AddExposureAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_LevelsAdjustment, typeof( AddLevelsAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_WhiteBalanceAdjustment, typeof( AddWhiteBalanceAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_BrightnessContrastAdjustment, typeof( AddBrightnessContrastAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_ShadowsHighlightsAdjustment, typeof( AddShadowsHighlightsAdjustmentLayerCommand ) ),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_CurvesAdjustment, typeof( AddCurvesAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_ChannelMixerAdjustment, typeof( AddChannelMixerAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_SelectiveColourAdjustment, typeof( AddSelectiveColourAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_ColourBalanceAdjustment, typeof( AddColourBalanceAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_GradientMapAdjustment, typeof( AddGradientMapAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_BlackWhiteAdjustment, typeof( AddBlackAndWhiteAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_HSLAdjustment, typeof( AddHSLAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_RecolourAdjustment, typeof( AddRecolourAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_PosteriseAdjustment, typeof( AddPosteriseAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_VibranceAdjustment, typeof( AddVibranceAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_SoftProofAdjustment, typeof( AddSoftProofAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_3DLUTAdjustment, typeof( AddLUT3DAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_LensFilterAdjustment, typeof( AddLensFilterAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_SplitToningAdjustment, typeof( AddSplitToningAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_OCIOAdjustment, typeof( AddOCIOAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_NormalsAdjustment, typeof( AddNormalsAdjustmentLayerCommand ) ),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_InvertAdjustment, typeof( AddInvertAdjustmentLayerCommand ) ),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_ThresholdAdjustment, typeof( AddThresholdAdjustmentLayerCommand ) )
					}),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(LockCommand)),
					new WorkspaceMenuItem(typeof(UnlockCommand)),
					new WorkspaceMenuItem(typeof(UnlockAllCommand)),
					new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_MasterPage, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem( typeof( EditMasterDetachedCommand ) ),
						new WorkspaceMenuItem( typeof( EditMasterLinkedCommand ) ),
						new WorkspaceMenuItem( typeof( EditMasterAutoCommand ) ),
					} ),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(HideOthersCommand)),
					new WorkspaceMenuItem(typeof(ShowOthersCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(HideCommand)),
					new WorkspaceMenuItem(typeof(ShowCommand)),
					new WorkspaceMenuItem(typeof(ShowAllCommand)),

					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(FindInLayerPanelCommand)),
					new WorkspaceMenuItem(typeof(CollapseAllInLayerPanelCommand)),

					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(ConvertToCurvesCommand)),
					new WorkspaceMenuItem(typeof(ConvertToPictureFrameCommand)),
					new WorkspaceMenuItem(typeof(ConvertToImageNodeCommand)),
					new ConvertToTextFrameMenuItem(),
					new ConvertToArtTextMenuItem(),
					new WorkspaceMenuItem(typeof(ConvertToTextPathCommand)),
					new WorkspaceMenuItem(typeof(RasteriseCommand)),
					new WorkspaceMenuItem(typeof(MaskToBelowCommand)),

					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Resources, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(SetPDFPassthroughCommand)),
						new WorkspaceMenuItem(typeof(SetPDFInterpretCommand)),
					}),

					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(FloatWithTextCommand)),
					new WorkspaceMenuItem(typeof(InlineInTextCommand)),

					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(RenameLayerCommand)),

					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Fill_Mode, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(SetAlternateFillModeCommand)),
						new WorkspaceMenuItem(typeof(SetWindingFillModeCommand)),
					}),

					new WorkspaceMenuItem(typeof(ShowLayerEffectsDialogCommand)),
				}),

				new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Select,new List<WorkspaceMenuItem>
				{
					new WorkspaceMenuItem(typeof(SelectAllCommand)),
					new WorkspaceMenuItem(typeof(SelectAllOnCurrentLayerCommand)),
					new WorkspaceMenuItem(typeof(DeselectCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(CycleSelectionBoxCommand)),
					new WorkspaceMenuItem(typeof(SetSelectionBoxCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(SelectNextCommand)),
					new WorkspaceMenuItem(typeof(SelectPreviousCommand)),
					new WorkspaceMenuSeparator(),

					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_SelectSame, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(SelectSameFillColourCommand)),
						new WorkspaceMenuItem(typeof(SelectSameStrokeColourCommand)),
						new WorkspaceMenuItem(typeof(SelectSameFillAndStrokeColourCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_SelectSame_StrokeWeight, new List<WorkspaceMenuItem>
						{
							new WorkspaceMenuItem(typeof(SelectSameStrokeWeightLessCommand)),
							new WorkspaceMenuItem(typeof(SelectSameStrokeWeightLessOrEqualCommand)),
							new WorkspaceMenuItem(typeof(SelectSameStrokeWeightEqualCommand)),
							new WorkspaceMenuItem(typeof(SelectSameStrokeWeightGreaterCommand)),
							new WorkspaceMenuItem(typeof(SelectSameStrokeWeightGreaterOrEqualCommand)),
						}),
						new WorkspaceMenuItem(typeof(SelectSameTransparencyCommand)),
						new WorkspaceMenuItem(typeof(SelectSameBlendModeCommand)),
						new WorkspaceMenuItem(typeof(SelectSameShapeCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_SelectSame_Width, new List<WorkspaceMenuItem>
						{
							new WorkspaceMenuItem(typeof(SelectSameWidthLessCommand)),
							new WorkspaceMenuItem(typeof(SelectSameWidthLessOrEqualCommand)),
							new WorkspaceMenuItem(typeof(SelectSameWidthCommand)),
							new WorkspaceMenuItem(typeof(SelectSameWidthGreaterCommand)),
							new WorkspaceMenuItem(typeof(SelectSameWidthGreaterOrEqualCommand)),
						}),
						new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_SelectSame_Height, new List<WorkspaceMenuItem>
						{
							new WorkspaceMenuItem(typeof(SelectSameHeightLessCommand)),
							new WorkspaceMenuItem(typeof(SelectSameHeightLessOrEqualCommand)),
							new WorkspaceMenuItem(typeof(SelectSameHeightCommand)),
							new WorkspaceMenuItem(typeof(SelectSameHeightGreaterCommand)),
							new WorkspaceMenuItem(typeof(SelectSameHeightGreaterOrEqualCommand)),
						}),
						new WorkspaceMenuItem(typeof(SelectSameRotationCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectSameNameCommand)),
						new WorkspaceMenuItem(typeof(SelectSameTagColourCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectSameHiddenObjectsCommand)),
					}),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_SelectObject, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(SelectObjectArtTextCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectFrameTextCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectPathTextCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectTableTextNodesCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectObjectCurvesCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectOpenCurvesCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectClosedCurvesCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectObjectShapesCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectArtboardsCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectPictureFramesCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectMergeNodesCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectObjectFilledCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectUnfilledCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectStrokedCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectUnstrokedCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectDashedCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectUndashedCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectConstrainedCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectTransparentCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectOpaqueCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectObjectImagesCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectPixelLayersCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectObjectGroupsCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectVectorLayersCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectEmbeddedDocumentsCommand)),
						new WorkspaceMenuItem(typeof(SelectObjectSymbolsCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SelectObjectHiddenObjectsCommand)),
					}),

				}),

				new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_View, new List<WorkspaceMenuItem>
				{
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Zoom, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(ZoomInCommand)),
						new WorkspaceMenuItem(typeof(ZoomOutCommand)),
						new WorkspaceMenuItem(typeof(ZoomToFitCommand)),
						new WorkspaceMenuItem(typeof(ZoomToWidthCommand)),
						new WorkspaceMenuItem(typeof(ZoomToSelectionCommand)),
						new WorkspaceMenuItem(typeof(ZoomToDocumentCommand)),
						new WorkspaceMenuItem(typeof(ZoomTo100Command)),
						new WorkspaceMenuItem(typeof(ZoomTo200Command)),
						new WorkspaceMenuItem(typeof(ZoomTo400Command)),
						new WorkspaceMenuItem(typeof(ZoomTo800Command)),
						new WorkspaceMenuItem(typeof(ZoomToActualSizeCommand)),
						new WorkspaceMenuItem(typeof(ZoomToPixelSizeCommand)),
					}),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Rotate, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(RotateLeft90Command)),
						new WorkspaceMenuItem(typeof(RotateRight90Command)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(ResetRotationCommand)),
					}),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_View_Mode, new List<WorkspaceMenuItem>
					{
						new WorkspaceMenuItem(typeof(PixelViewModeCommand)),
						new WorkspaceMenuItem(typeof(Pixel2xViewModeCommand)),
						new WorkspaceMenuItem(typeof(NormalViewModeCommand)),
						new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_View_Mode_Wireframe, new List<WorkspaceMenuItem>
						{
							new WorkspaceMenuItem(typeof(AutoWireframeViewModeCommand)),
							new WorkspaceMenuSeparator(),
							new WorkspaceMenuItem(typeof(FilledViewModeCommand)),
							new WorkspaceMenuItem(typeof(OutlineViewModeCommand)),
						}),
						new WorkspaceMenuItem(typeof(CADViewModeCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(GreyscaleViewModeCommand)),
						new WorkspaceMenuItem(typeof(FXViewModeCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(SingleViewModeCommand)),
						new WorkspaceMenuItem(typeof(SplitViewModeCommand)),
						new WorkspaceMenuSeparator(),
						new WorkspaceMenuItem(typeof(ClipToCanvasCommand)),
					}),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(NewViewCommand)),
					new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Views, new List<WorkspaceMenuItem>{new WorkspaceViewsMenuItem()} ),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(ToggleBleedCommand)),
					new WorkspaceMenuItem(typeof(ToggleMarginsCommand)),
					new WorkspaceMenuItem(typeof(ToggleGuidesCommand)),
					new WorkspaceMenuItem(typeof(ToggleGridCommand)),
					new WorkspaceMenuItem(typeof(TogglePixelGridCommand)),
					new WorkspaceMenuItem(typeof(ToggleBaselineGridCommand)),
					new WorkspaceMenuItem(typeof(ToggleColumnGuidesCommand)),
					new WorkspaceMenuItem(typeof(ToggleShowTextFlowCommand)),
					new WorkspaceMenuItem( typeof( ToggleShowPageEdgesInPreviewCommand ) ),
					new WorkspaceMenuItem(typeof(ToggleHideAllGuidesCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(ToggleRulersCommand)),
					new WorkspaceMenuItem(typeof(ToggleToolRulerCommand)),
					new WorkspaceMenuItem(typeof(ShowWordCountCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(ToggleLockGuidesCommand)),
					new WorkspaceMenuSeparator(),
					new WorkspaceMenuItem(typeof(ShowSnappingManagerCommand)),
					new WorkspaceMenuItem(typeof(ShowGuidesManagerCommand)),
					new WorkspaceMenuItem(typeof(ShowGridAndAxisManagerCommand)),
					new WorkspaceMenuItem(typeof(ShowBaselineGridManagerCommand)),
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

		// Checked on every call, so whether the benchmark entry appears depends on the application
		// flag at the moment the menu is built, not when the workspace object was created.
		if ( Application.Current.AllowBenchmark )
		{
			// Inserted at the head of File's children, ahead of the personas entry. Worked
			// through: File's Items start as [personas, separator, New Document, ...]; after this
			// line and the next they read [Benchmark, separator, personas, separator, New
			// Document, ...].
			menu[0].Items.Insert( 0, new WorkspaceMenuItem( typeof( BenchmarkCommand ) ) );
			// Index 1 is right after the Benchmark entry inserted at 0, so the order of these two
			// inserts matters; inserting the separator first would leave it below Benchmark rather
			// than between Benchmark and personas only by coincidence of indices.
			menu[0].Items.Insert( 1, new WorkspaceMenuSeparator() );
		}

		// List<T>.AsReadOnly wraps the list without copying; callers cannot add or remove
		// top-level menus through the wrapper, and the list is local, so nothing else holds a
		// writable reference. The child lists inside each item are not wrapped by this call.
		return menu.AsReadOnly();
	}

	/// <summary>
	/// Appends four manager commands and a trailing separator to the caller's list, changing it in
	/// place; the entries land after whatever the caller added before, and the separator divides
	/// them from anything the caller appends afterwards.
	/// </summary>
	protected override void AddWindowMenuManagers( List<WorkspaceMenuItem> items )
	{
		items.AddRange( new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(ShowSectionManagerCommand)),
			new WorkspaceMenuItem( typeof(ShowDataMergeManagerCommand) ),
			new WorkspaceMenuItem(typeof(ShowFontManagerCommand)),
			new WorkspaceMenuItem(typeof(ShowResourceManagerCommand)),
			new WorkspaceMenuSeparator(),
		} );
	}

	/// <summary>
	/// Appends the studio panel toggles to the caller's list. Nearly every entry, including the
	/// References, Table and Text groups and all their children, is marked IsSortable;
	/// ToggleEPUBPageVisibilityMenuItem and the closing separator are the exceptions. When the
	/// application does not support cross references, the conditional in the References group
	/// yields null, so that child list holds a null entry in the cross-reference slot instead of
	/// being one shorter.
	/// </summary>
	protected override void AddStudioPanels( List<WorkspaceMenuItem> items )
	{
		items.AddRange( new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem( typeof( ToggleAssetsPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleBooksPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleColourPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleConstraintsPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleEffectsPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleFindAndReplacePageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleHistoryPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleLayersPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleNavigatorPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( TogglePagesPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleLayerStatePageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleStrokePageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleStylePageVisibilityCommand ) ) { IsSortable = true },
			new ToggleStockPageVisibilityMenuItem() { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleSwatchesPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleTransformPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( TogglePreflightPageVisibilityCommand ) ) { IsSortable = true },
			new WorkspaceMenuItem( typeof( ToggleTagsPageVisibilityCommand ) ) { IsSortable = true },
			new ToggleEPUBPageVisibilityMenuItem(),
			new WorkspaceMenuItem( typeof( ToggleReadingOrderPageVisibilityCommand ) ) { IsSortable = true },


			new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_Studio_References, new List<WorkspaceMenuItem>
			{
				new WorkspaceMenuItem( typeof( ToggleAnchorsPageVisibilityCommand ) ) { IsSortable = true },
				new WorkspaceMenuItem( typeof( ToggleHyperlinkPageVisibilityCommand ) ) { IsSortable = true },
				new WorkspaceMenuItem( typeof( ToggleTocPageVisibilityCommand ) ) { IsSortable = true },
				new WorkspaceMenuItem( typeof( ToggleIndexPageVisibilityCommand ) ) { IsSortable = true },
				new WorkspaceMenuItem( typeof( ToggleNotesPageVisibilityCommand ) ) { IsSortable = true },
				Application.Current.SupportsCrossReferences ? new WorkspaceMenuItem( typeof( ToggleCrossReferencePageVisibilityCommand ) ) {IsSortable = true} : null,
				new WorkspaceMenuItem( typeof( ToggleFieldsPageVisibilityCommand ) ) { IsSortable = true },
			} ) { IsSortable = true },


			new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_Studio_Table, new List<WorkspaceMenuItem>
				{
					new WorkspaceMenuItem( typeof( ToggleTablePageVisibilityCommand ) ) { IsSortable = true },
					new WorkspaceMenuItem( typeof( ToggleTableFormatPageVisibilityCommand ) ) { IsSortable = true },
				} ) { IsSortable = true },

				new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_Studio_Text, new List<WorkspaceMenuItem>
				{
					new WorkspaceMenuItem( typeof( ToggleCharacterPageVisibilityCommand ) ) { IsSortable = true },
					new WorkspaceMenuItem( typeof( ToggleParagraphPageVisibilityCommand ) ) { IsSortable = true },
					new WorkspaceMenuItem( typeof( ToggleTextFramePageVisibilityCommand ) ) { IsSortable = true },
					new WorkspaceMenuItem( typeof( ToggleTextStylesPageVisibilityCommand ) ) { IsSortable = true },
					new WorkspaceMenuItem( typeof( ToggleTypographyPageVisibilityCommand ) ) { IsSortable = true },
					new WorkspaceMenuItem( typeof( ToggleGlyphsPageVisibilityCommand ) ) { IsSortable = true },
					new WorkspaceMenuItem( typeof( TogglePinningPageVisibilityCommand ) ) { IsSortable = true },
				} ) { IsSortable = true },

			new WorkspaceMenuSeparator(),
		} );
	}

	/// <summary>
	/// Overrides the Text menu used by GetDefaultMenu. Separators split it into find commands,
	/// character-level submenus, paragraph-level submenus, text styles, insertion, the Unicode
	/// toggle, interactive, references, text wrap, spelling, and the special-character and field
	/// display toggles. The references section can hold a null entry, because
	/// CreateCrossReferencesSubmenu returns null when cross references are unsupported.
	/// </summary>
	protected override WorkspaceMenuItem CreateTextMenu()
	{
		// Each Create...Submenu call here builds new objects, so this Text menu shares no item
		// instances with the context menu from AddTextMenuItems, even where both use the same
		// builder.
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Text, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(ShowFindAndReplacePageCommand)),
			new WorkspaceMenuItem(typeof(FindNextCommand)),
			new WorkspaceMenuItem(typeof(FindPreviousCommand)),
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
			CreateVerticalAlignmentSubmenu(),
			new WorkspaceMenuSeparator(),
			CreateTextStylesSubMenu(),
			new WorkspaceMenuItem(typeof(ReapplyTextStylesCommand)),
			new WorkspaceMenuItem(typeof(ReapplyTextBaseStylesCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertFillerTextCommand)),
			CreateInsertSubmenu(),
			CreateExpandSubmenu(),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(ToggleUnicodeCommand)),
			new WorkspaceMenuSeparator(),
			CreateInteractiveSubmenu(),
			new WorkspaceMenuSeparator(),
			CreateCrossReferencesSubmenu(),
			CreateTOCSubmenu(),
			CreateNotesSubmenu(),
			CreateIndexSubmenu(),
			new WorkspaceMenuSeparator(),
			CreateTextWrapSubmenu(),
			new WorkspaceMenuSeparator(),
			CreateSpellingSubMenu(),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(ShowSpecialCharactersCommand)),
			new WorkspaceMenuItem(typeof(HighlightFieldsCommand)),
		});
	}

	/// <summary>
	/// Reused by AddTextMenuItems, so a change here alters both the Text menu and the text context
	/// menu. The separator divides the three Caps entries from the five Case entries.
	/// </summary>
	protected override WorkspaceMenuItem CreateCapitalisationSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Capitalisation, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(NoneCapsCommand)),
			new WorkspaceMenuItem(typeof(SmallCapsCommand)),
			new WorkspaceMenuItem(typeof(AllCapsCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(LowerCaseCommand)),
			new WorkspaceMenuItem(typeof(UpperCaseCommand)),
			new WorkspaceMenuItem(typeof(ToggleCaseCommand)),
			new WorkspaceMenuItem(typeof(TitleCaseCommand)),
			new WorkspaceMenuItem(typeof( SentenceCaseCommand )),
		});
	}

	/// <summary>
	/// The three Use...Baseline entries come before the separator and the four raise and lower
	/// entries after it. Both Use...Baseline commands for superscript and subscript and all four
	/// raise and lower commands also have bindings in GetDefaultShortcuts: Alt+Shift with Up or
	/// Down for the plain moves and Alt+Ctrl+Shift for the precise ones.
	/// </summary>
	protected override WorkspaceMenuItem CreateBaselineSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Baseline, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(UseDefaultBaselineCommand)),
			new WorkspaceMenuItem(typeof(UseSuperscriptBaselineCommand)),
			new WorkspaceMenuItem(typeof(UseSubscriptBaselineCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(RaiseBaselineCommand)),
			new WorkspaceMenuItem(typeof(LowerBaselineCommand)),
			new WorkspaceMenuItem(typeof(PreciseRaiseBaselineCommand)),
			new WorkspaceMenuItem(typeof(PreciseLowerBaselineCommand)),
		});
	}

	/// <summary>
	/// Declared protected and not virtual, so a subclass can call it but not replace it; within
	/// this class CreateTextMenu is its only caller. ListIncreaseLevelCommand and
	/// ListDecreaseLevelCommand are bound to Alt+Shift+] and Alt+Shift+[ in GetDefaultShortcuts.
	/// </summary>
	protected WorkspaceMenuItem CreateListSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_List, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(ListBulletCommand)),
			new WorkspaceMenuItem(typeof(ListNumberCommand)),
			new WorkspaceMenuItem(typeof(ListRestartNumberingCommand)),
			new WorkspaceMenuItem(typeof(ListIncreaseLevelCommand)),
			new WorkspaceMenuItem(typeof(ListDecreaseLevelCommand)),
		});
	}

	/// <summary>
	/// Three entries with no separator. The TOC page is also placed in the left book by
	/// GetDefaultWindowProfile, and its panel toggle is in the References group of AddStudioPanels.
	/// </summary>
	protected WorkspaceMenuItem CreateTOCSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Toc, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertTocAndShowPanelCommand)),
			new WorkspaceMenuItem(typeof(UpdateTocCommand)),
			new WorkspaceMenuItem(typeof(UpdateAllTocsCommand)),
		});
	}

	/// <summary>
	/// Shared by the Text menu and AddTextMenuItems, each call returning new objects. Separators
	/// give four groups: the three insert-note entries, the convert dialog, the two go-to entries,
	/// and ToggleShowNoteMarksCommand on its own.
	/// </summary>
	protected WorkspaceMenuItem CreateNotesSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Notes, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertFootnoteCommand)),
			new WorkspaceMenuItem(typeof(InsertSidenoteCommand)),
			new WorkspaceMenuItem(typeof(InsertEndnoteCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(ShowConvertNotesDialogCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(GotoNoteBodyCommand)),
			new WorkspaceMenuItem(typeof(GotoNoteReferenceCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(ToggleShowNoteMarksCommand)),
		});
	}


	/// <summary>
	/// The submenu's only child is an InteractiveMenuItem object rather than a list of fixed
	/// command entries, so what appears under this submenu is decided by that item's class.
	/// </summary>
	protected WorkspaceMenuItem CreateInteractiveSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Interactive, new List<WorkspaceMenuItem>
		{
			new InteractiveMenuItem(),
		});
	}


	/// <summary>
	/// Returns null instead of an empty submenu when Application.Current.SupportsCrossReferences is
	/// false, and CreateTextMenu puts the result straight into its list. The same flag gates the
	/// cross-reference toggle in AddStudioPanels, the cross-reference page in
	/// GetDefaultWindowProfile and the context entries in AddTextMenuItems, so all four change
	/// together with it.
	/// </summary>
	protected WorkspaceMenuItem CreateCrossReferencesSubmenu()
	{
		return Application.Current.SupportsCrossReferences
			? new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_CrossReferences, new List<WorkspaceMenuItem>
			{
				new CrossReferencesMenuItem() ,
			})
			: null;
	}

	/// <summary>
	/// InsertIndexMarkCommand also has a binding, Alt+Ctrl+Shift+[, in GetDefaultShortcuts.
	/// ShowIndexMarksCommand comes last, after the second separator, and the index page itself sits
	/// in the left book of the default window profile.
	/// </summary>
	protected WorkspaceMenuItem CreateIndexSubmenu()
	{
		return new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_Index, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem( typeof( InsertIndexMarkCommand ) ),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem( typeof( InsertIndexCommand ) ),
			new WorkspaceMenuItem( typeof( UpdateIndexCommand ) ),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem( typeof(ShowIndexMarksCommand ) )
		} );
	}



	/// <summary>
	/// The same six character submenus as CreateInsertSubmenu, under its own label and without the
	/// fields submenu. AddTextMenuItems uses this one and appends fields as a separate
	/// CreateInsertFieldSubmenu entry, so the context menu shows fields beside the special
	/// characters rather than inside them.
	/// </summary>
	public override WorkspaceMenuItem CreateInsertSpecialCharacterSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_Special_Character, new List<WorkspaceMenuItem>
		{
			CreateInsertSymbolsSubmenu(),
			CreateInsertMathSubmenu(),
			CreateInsertQuotationMarksSubMenu(),
			CreateInsertDashesAndHyphensSubMenu(),
			CreateInsertSpaceAndTabsSubMenu(),
			CreateInsertBreaksSubMenu(),
		});
	}

	/// <summary>
	/// Used by the Text menu. It leads with CreateInsertFieldsSubmenu, then the six character
	/// submenus, each freshly built. Editing a shared character builder changes both this submenu
	/// and the special-character one, while adding an entry to only one of these two lists changes
	/// only that menu.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert, new List<WorkspaceMenuItem>
		{
			CreateInsertFieldsSubmenu(),
			CreateInsertSymbolsSubmenu(),
			CreateInsertMathSubmenu(),
			CreateInsertQuotationMarksSubMenu(),
			CreateInsertDashesAndHyphensSubMenu(),
			CreateInsertSpaceAndTabsSubMenu(),
			CreateInsertBreaksSubMenu(),
		});
	}


	/// <summary>
	/// Appends the text context entries to the caller's list. The fixed part comes first; the tail
	/// depends on the current selection, read through static checks on the anchor, hyperlink and
	/// cross-reference commands at the moment of the call, so a list built earlier reflects the
	/// selection as it was then.
	/// </summary>
	public override void AddTextMenuItems( List<WorkspaceMenuItem> items )
	{
		// The same three clipboard commands as the Edit menu, which GetDefaultShortcuts binds to
		// Ctrl+X, Ctrl+C and Ctrl+V.
		items.Add( new WorkspaceMenuItem( typeof( CutCommand ) ) );
		items.Add( new WorkspaceMenuItem( typeof( CopyCommand ) ) );
		items.Add( new WorkspaceMenuItem( typeof( PasteCommand ) ) );
		items.Add( new WorkspaceMenuSeparator() );

		// Built by the overridden capitalisation builder, a new instance separate from the Text
		// menu's copy.
		items.Add( CreateCapitalisationSubmenu() );
		items.Add( new WorkspaceMenuSeparator() );

		// It makes sense for this to be in the text menu
		items.Add( new WorkspaceMenuItem( typeof( ShowFindAndReplacePageCommand ) ) );
		// InsertFillerTextCommand also appears in the Text menu; here it follows Find and Replace
		// with no separator between them.
		items.Add( new WorkspaceMenuItem( typeof( InsertFillerTextCommand ) ) );

		// Note they only work on the Layout Persona and we don't
		//  want to repeat this for other formats where other formatting might appear
		items.Add( CreateNotesSubmenu() );

		// The special-character submenu leaves out fields; the next line adds them as their own
		// submenu with the Insert_Field label, distinct from the Insert_Fields submenu the Text
		// menu uses.
		items.Add( CreateInsertSpecialCharacterSubmenu());
		items.Add( CreateInsertFieldSubmenu() );
		items.Add( new WorkspaceMenuSeparator() );

		// Exactly one branch runs: with an anchor in the selection the menu gets the properties
		// and delete entries, otherwise only the insert entry, so the context menu shows two
		// anchor items or one.
		if ( InsertAnchorCommand.SelectionHasAnchor( ) )
		{
			items.Add( new WorkspaceMenuItem(typeof( AnchorPropertiesCommand ) ));
			items.Add( new WorkspaceMenuItem(typeof( DeleteAnchorCommand ) ));
		}
		else
		{
			items.Add( new WorkspaceMenuItem(typeof( InsertAnchorCommand ) ));
		}
		// The same either-or pattern: three entries when the selection has a hyperlink (edit,
		// delete, go to target), otherwise the single set entry.
		if ( SetHyperlinkCommand.SelectionHasHyperlink( ) )
		{
			items.Add( new WorkspaceMenuItem(typeof( EditHyperlinkCommand ) ));
			items.Add( new WorkspaceMenuItem(typeof( DeleteHyperlinkCommand ) ));
			items.Add( new WorkspaceMenuItem(typeof( GotoHyperlinkTargetCommand ) ));
		}
		else
		{
			items.Add( new WorkspaceMenuItem(typeof( SetHyperlinkCommand ) ));
		}

		// Cross references
		if ( Application.Current.SupportsCrossReferences )
		{
			// Inside the SupportsCrossReferences guard the two checks are independent, so the menu
			// can gain both entries, one, or none; when cross references are unsupported neither
			// check is evaluated at all.
			if ( InsertCrossReferenceCommand.CanExecute( ) )
			{
				items.Add( new WorkspaceMenuItem( typeof( InsertCrossReferenceCommand ) ) );
			}

			if ( EditCrossReferenceCommand.CanExecute( ) )
			{
				items.Add( new WorkspaceMenuItem( typeof( EditCrossReferenceCommand ) ) );
			}
		}

		// This closing separator is added unconditionally, even when no cross-reference entries
		// came before it, and FindInLayerPanelCommand is always the last entry.
		items.Add( new WorkspaceMenuSeparator() );
		items.Add( new WorkspaceMenuItem(typeof( FindInLayerPanelCommand ) ));
	}

	/// <summary>
	/// Text menu version. Its entries match CreateInsertFieldSubmenu one for one, but the label
	/// comes from Workspace_MenuItem_Insert_Fields and it is a separate list, so an edit to one
	/// field list has to be repeated in the other to keep the two menus alike. The last entry uses
	/// the two-argument form, pairing the InsertFieldMenuMore label with ShowFieldsPageCommand.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertFieldsSubmenu()
	{
		return new WorkspaceMenuItem( ResourceStrings.Workspace_MenuItem_Insert_Fields, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem( typeof( InsertPageNumberCommand ) ),
			new WorkspaceMenuItem( typeof( InsertNextPageNumberCommand ) ),
			new WorkspaceMenuItem( typeof( InsertPreviousPageNumberCommand ) ),
			new WorkspaceMenuItem( typeof( InsertTotalPagesCommand ) ),
			new WorkspaceMenuItem( typeof( InsertLastPageInSectionCommand ) ),
			new WorkspaceMenuItem( typeof( InsertSectionNameCommand ) ),
			new WorkspaceMenuItem( typeof( InsertRunningHeaderCommand ) ),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem( typeof( InsertDateAndTimeCommand ) ),
			new WorkspaceMenuItem( typeof( InsertCreatedDateCommand ) ),
			new WorkspaceMenuItem( typeof( InsertSavedDateCommand ) ),
			new WorkspaceMenuItem( typeof( InsertPrintedDateCommand ) ),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem( ResourceStrings.InsertFieldMenuMore, typeof( ShowFieldsPageCommand ) ),
		} );
	}

	/// <summary>
	/// Context-menu version, called from AddTextMenuItems and labelled from
	/// Workspace_MenuItem_Insert_Field; apart from that label it matches CreateInsertFieldsSubmenu
	/// entry for entry, including the final InsertFieldMenuMore entry.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertFieldSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_Field, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertPageNumberCommand)),
			new WorkspaceMenuItem(typeof(InsertNextPageNumberCommand)),
			new WorkspaceMenuItem(typeof(InsertPreviousPageNumberCommand)),
			new WorkspaceMenuItem(typeof(InsertTotalPagesCommand)),
			new WorkspaceMenuItem(typeof(InsertLastPageInSectionCommand)),
			new WorkspaceMenuItem(typeof(InsertSectionNameCommand)),
			new WorkspaceMenuItem(typeof(InsertRunningHeaderCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertDateAndTimeCommand)),
			new WorkspaceMenuItem(typeof(InsertCreatedDateCommand)),
			new WorkspaceMenuItem(typeof(InsertSavedDateCommand)),
			new WorkspaceMenuItem(typeof(InsertPrintedDateCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem( ResourceStrings.InsertFieldMenuMore, typeof( ShowFieldsPageCommand ) ),
		});
	}

	/// <summary>
	/// Separators split the list into groups of four, two, three and two entries. Both insert
	/// submenus call this, so each full Text menu and each context menu gets its own copy.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertSymbolsSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_Symbols, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertBulletCommand)),
			new WorkspaceMenuItem(typeof(InsertDaggerCommand)),
			new WorkspaceMenuItem(typeof(InsertDoubleDaggerCommand)),
			new WorkspaceMenuItem(typeof(InsertEllipsisCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertInvertedQuestionMarkCommand)),
			new WorkspaceMenuItem(typeof(InsertInverterExclamationMarkCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertCopyrightCommand)),
			new WorkspaceMenuItem(typeof(InsertTrademarkCommand)),
            new WorkspaceMenuItem(typeof(InsertRegisteredTrademarkCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertParagraphMarkerCommand)),
			new WorkspaceMenuItem(typeof( InsertSectionMarkerCommand ) ),
		});
	}

	/// <summary>
	/// Separators split the list into groups of three, four and four entries; none of these
	/// commands has a binding in GetDefaultShortcuts.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertMathSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_Maths, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertPlusMinusCommand)),
			new WorkspaceMenuItem(typeof(InsertMultiplyCommand)),
			new WorkspaceMenuItem(typeof(InsertDivideCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertApproximatelyEqualCommand)),
			new WorkspaceMenuItem(typeof(InsertNotEqualCommand)),
			new WorkspaceMenuItem(typeof(InsertLessThanOrEqualCommand)),
			new WorkspaceMenuItem(typeof(InsertGreaterThanOrEqualCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertDegreeCommand)),
			new WorkspaceMenuItem(typeof(InsertPerMilleCommand)),
			new WorkspaceMenuItem(typeof(InsertPiCommand)),
			new WorkspaceMenuItem(typeof(InsertInfinityCommand)),
		});
	}

	/// <summary>
	/// Separators split the list into groups of four, two and four entries. Like the other
	/// character builders it is reached through both CreateInsertSubmenu and
	/// CreateInsertSpecialCharacterSubmenu.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertQuotationMarksSubMenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_QuotationMarks, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertDoubleLeftQuoteCommand)),
			new WorkspaceMenuItem(typeof(InsertDoubleRightQuoteCommand)),
			new WorkspaceMenuItem(typeof(InsertSingleLeftQuoteCommand)),
			new WorkspaceMenuItem(typeof(InsertSingleRightQuoteCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(DoubleBaseQuoteCommand)),
			new WorkspaceMenuItem(typeof(SingleBaseQuoteCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertLeftGuillemetCommand)),
			new WorkspaceMenuItem(typeof(InsertRightGuillemetCommand)),
			new WorkspaceMenuItem(typeof(InsertSingleLeftGuillemetCommand)),
			new WorkspaceMenuItem(typeof(InsertSingleRightGuillemetCommand)),
		});
	}

	/// <summary>
	/// Four of these five entries are bound in GetDefaultShortcuts, all on the '-' character:
	/// Alt+Shift for the em dash, Alt for the en dash, Ctrl+Shift for the soft hyphen and
	/// Alt+Ctrl+Shift for the non-breaking hyphen; the figure dash has no binding there.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertDashesAndHyphensSubMenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_DashesAndHyphens, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertEmDashCommand)),
			new WorkspaceMenuItem(typeof(InsertEnDashCommand)),
			new WorkspaceMenuItem(typeof(InsertFigureDashCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertSoftHyphenCommand)),
			new WorkspaceMenuItem(typeof(InsertNonBreakingHyphenCommand)),
		});
	}

	/// <summary>
	/// The longest character submenu. InsertNonBreakingSpaceCommand has Alt+Space,
	/// InsertRightIndentTabCommand has Shift+Tab and InsertIndentToHereCommand has Ctrl+\ in
	/// GetDefaultShortcuts; the other spaces, the zero-width non-joiner and InsertTabCommand have
	/// no binding there.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertSpaceAndTabsSubMenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_SpacesAndTabs, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertEmSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertEnSpaceCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertNonBreakingSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertNarrowNonBreakingSpaceCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertZeroWidthSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertHairSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertSixthSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertThinSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertQuarterSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertThirdSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertPunctuationSpaceCommand)),
			new WorkspaceMenuItem(typeof(InsertFigureSpaceCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertZeroWidthNonJoinerCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(InsertTabCommand)),
			new WorkspaceMenuItem(typeof(InsertRightIndentTabCommand)),
			new WorkspaceMenuItem(typeof(InsertIndentToHereCommand)),
		});
	}

	/// <summary>
	/// Six break commands with no separator; only InsertLineBreakCommand has a default binding,
	/// Shift+Return.
	/// </summary>
	protected WorkspaceMenuItem CreateInsertBreaksSubMenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Insert_Breaks, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(InsertLineBreakCommand)),
			new WorkspaceMenuItem(typeof(InsertColumnBreakCommand)),
			new WorkspaceMenuItem(typeof(InsertFrameBreakCommand)),
			new WorkspaceMenuItem(typeof(InsertPageBreakCommand)),
			new WorkspaceMenuItem(typeof(InsertOddPageBreakCommand)),
			new WorkspaceMenuItem(typeof(InsertEvenPageBreakCommand)),
		});
	}

	/// <summary>
	/// Holds the two Convert...ToTextCommand entries; the Text menu places this submenu right after
	/// the Insert submenu.
	/// </summary>
	protected WorkspaceMenuItem CreateExpandSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_Expand, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof(ConvertFieldToTextCommand)),
			new WorkspaceMenuItem(typeof(ConvertListToTextCommand)),
		});
	}

	/// <summary>
	/// The dialog entry and the two shape entries come before the separator, TextWrapIgnoreCommand
	/// after it.
	/// </summary>
	protected WorkspaceMenuItem CreateTextWrapSubmenu()
	{
		return new WorkspaceMenuItem(ResourceStrings.Workspace_MenuItem_TextWrap, new List<WorkspaceMenuItem>
		{
			new WorkspaceMenuItem(typeof( ShowTextWrapDialogCommand ) ),
			new WorkspaceMenuItem(typeof(EditTextWrapShapeCommand)),
			new WorkspaceMenuItem(typeof(ResetTextWrapShapeCommand)),
			new WorkspaceMenuSeparator(),
			new WorkspaceMenuItem(typeof(TextWrapIgnoreCommand)),
		});
	}

	/// <summary>
	/// This builds the default panel layout. There are three stacked books in the right shelf, one
	/// book in the left shelf, the document area between them, a bottom book that floats rather
	/// than docks, and the hidden script editor floating on its own.
	/// </summary>
	public override WindowProfile GetDefaultWindowProfile()
	{
		// Each StudioBook collects its pages from PageFactory in the order they are added. The
		// boolean arguments given to some factory methods are fixed literals here; this method
		// never varies them.
		StudioBook rightBook = new();

		rightBook.Add( PageFactory.CreateColourPage() );
		rightBook.Add( PageFactory.CreateSwatchPage(true) );
		rightBook.Add( PageFactory.CreateStrokePage() );

		// The second right-hand book holds the layer and layer-state pages, the three text
		// formatting pages, the style and effects pages, and the EPUB page, eight pages in all.
		StudioBook rightBook2 = new();

		rightBook2.Add( PageFactory.CreateLayerPage() );
		rightBook2.Add( PageFactory.CreateLayerStatePage() );
		rightBook2.Add( PageFactory.CreateCharacterPage(true) );
		rightBook2.Add( PageFactory.CreateParagraphPage(true) );
		rightBook2.Add( PageFactory.CreateTextStylesPage(true) );
		rightBook2.Add( PageFactory.CreateStylePage( false ) );
		rightBook2.Add( PageFactory.CreateEffectsPage( false ) );
		rightBook2.Add( PageFactory.CreateEPUBPage() );

		// The third right-hand book holds three pages: transform, navigator and history.
		StudioBook rightBook3 = new();

		rightBook3.Add( PageFactory.CreateTransformPage() );
		rightBook3.Add( PageFactory.CreateNavigatorPage() );
		rightBook3.Add( PageFactory.CreateHistoryPage() );

		// Twelve pages, and the only book placed in leftShelf.
		StudioBook leftBook = new();
		leftBook.Add( PageFactory.CreatePagesPage() );
		leftBook.Add( PageFactory.CreateAssetsPage( false ) );
		leftBook.Add( PageFactory.CreateStockPage(true) );
		leftBook.Add( PageFactory.CreateFindAndReplacePage() );
		leftBook.Add( PageFactory.CreatePlaceToolSourcesPage() );
		leftBook.Add( PageFactory.CreateTocPage() );
		leftBook.Add( PageFactory.CreateIndexPage() );
		leftBook.Add( PageFactory.CreatePreflightPage() );
		leftBook.Add( PageFactory.CreateBooksPage() );
		leftBook.Add( PageFactory.CreateTagsPage() );
		leftBook.Add( PageFactory.CreateDataMergePage() );
		leftBook.Add( PageFactory.CreateScriptsLibraryPage() );

		// Twelve pages, or thirteen when cross references are supported; this book is later
		// floated through AddAsFloat rather than added to any shelf.
		StudioBook bottomPanelBook = new();

		bottomPanelBook.Add( PageFactory.CreateGlyphsPage() );
		bottomPanelBook.Add( PageFactory.CreateConstraintsPage() );
		bottomPanelBook.Add( PageFactory.CreateTablePage() );
		bottomPanelBook.Add( PageFactory.CreateTableFormatPage() );
		bottomPanelBook.Add( PageFactory.CreateTextFramePage() );
		bottomPanelBook.Add( PageFactory.CreateFieldsPage() );
		bottomPanelBook.Add( PageFactory.CreateTypographyPage(false) );
		bottomPanelBook.Add( PageFactory.CreateHyperlinkPage() );
		bottomPanelBook.Add( PageFactory.CreateAnchorsPage() );
		bottomPanelBook.Add( PageFactory.CreatePinToStoryPage() );
		bottomPanelBook.Add( PageFactory.CreateNotesPage() );
		bottomPanelBook.Add( PageFactory.CreateReadingOrderPage() );
		// The cross-reference page is appended last, and only under the same
		// SupportsCrossReferences flag that gates the cross-reference menu entries, so the book's
		// page count follows that flag.
		if ( Application.Current.SupportsCrossReferences )
		{
			bottomPanelBook.Add( PageFactory.CreateCrossReferencePage() );
		}

		// The dock root gets zero-pixel docked width and height, as does topShelf below; the
		// non-zero sizes are carried by the left shelf, the document container and the right
		// shelf.
		var dockRoot = StudioDockRoot.Create();
		dockRoot.DockedWidth = new SplitterLength( 0, SplitterUnitType.Pixel );
		dockRoot.DockedHeight = new SplitterLength( 0, SplitterUnitType.Pixel );

		// A horizontal shelf whose children are added in the order left shelf, document container,
		// right shelf.
		StudioShelf topShelf = new()
		{
			Orientation = System.Windows.Controls.Orientation.Horizontal,
			DockedWidth = new SplitterLength( 0, SplitterUnitType.Pixel ),
			DockedHeight = new SplitterLength( 0, SplitterUnitType.Pixel )
		};

		// The left shelf uses a Relative splitter length of 200, while the document container uses
		// 200 in Pixel units and the right shelf uses PageFactory.DefaultMinWidth as Relative, so
		// the same number means different things across these entries.
		StudioShelf leftShelf = new()
		{
			Orientation = System.Windows.Controls.Orientation.Vertical,
			DockedWidth = new SplitterLength( 200, SplitterUnitType.Relative )
		};
		leftShelf.Add( leftBook );

		topShelf.Add( leftShelf );

		StudioDocumentGroupContainer container = new()
		{
			DockedWidth = new SplitterLength( 200, SplitterUnitType.Pixel )
		};

		// One empty StudioDocumentGroup is the container's only child in the default layout.
		container.Add(new StudioDocumentGroup());

		topShelf.Add( container );

		StudioShelf rightShelf = new()
		{
			Orientation = System.Windows.Controls.Orientation.Vertical,
			DockedWidth = new SplitterLength( PageFactory.DefaultMinWidth, SplitterUnitType.Relative )
		};

		// Three books stacked in one vertical shelf: the colour, swatch and stroke book, then the
		// layers and text book, then the transform, navigator and history book.
		rightShelf.Add( rightBook );
		rightShelf.Add( rightBook2 );
		rightShelf.Add( rightBook3 );

		topShelf.Add( rightShelf );

		var mainSite = new StudioMainSite();

		dockRoot.Add( topShelf );

		mainSite.Add( dockRoot );

		// Nesting, outermost first: profile, main site, dock root, top shelf, then the two shelves
		// and the document container.
		var profile = new WindowProfile();

		profile.Children.Add( mainSite );

		// bottomPanelBook enters the profile as a floating book instead of joining a shelf, so
		// none of the docked splitter sizes above apply to it.
		profile.AddAsFloat( bottomPanelBook );

		// The script editor floats hidden in a window of its own until a script is edited.
		StudioBook scriptEditorBook = new();
		scriptEditorBook.Add( PageFactory.CreateScriptEditorPage() );
		profile.AddAsFloat( scriptEditorBook );

		return profile;
	}


	/// <summary>
	/// Builds four groups: GlobalCommands, Commands, ToolTypes and the ToolKeys from
	/// CreateToolKeysShortcuts. A binding is given either as a Key with modifiers or as a
	/// character; a few pass a second Key and modifier pair, pairing main-keyboard OemPlus or
	/// OemMinus with keypad Add or Subtract. In ToolTypes several tools share one key: M for three
	/// shapes, T for three text tools and F for the format dropper and colour picker.
	/// </summary>
	public override WorkspaceShortcuts GetDefaultShortcuts()
	{
		// Many keys are told apart only by modifiers. Key.Up appears four times: Alt alone
		// decreases paragraph leading, Alt+Ctrl decreases it precisely, Alt+Shift raises the
		// baseline and Alt+Ctrl+Shift raises it precisely. The '[' character is bound five ways,
		// to BackOne, MoveToBack, SelectPrevious, ListDecreaseLevel and InsertIndexMark, each with
		// a different modifier set, so a new binding has to be checked against every existing use
		// of its key.
		return new WorkspaceShortcuts()
		{
			GlobalCommands = new List<WorkspaceCommandShortcut>
			{
				new WorkspaceCommandShortcut(typeof(ShowSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ReverseSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SwitchToNextViewCommand), '`'),
				new WorkspaceCommandShortcut(typeof(ToggleFillContextCommand), Key.X, ModifierKeys.None),
				new WorkspaceCommandShortcut(typeof(SwapLineAndFillCommand), Key.X, ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetFillNoneCommand), '/'),
				new WorkspaceCommandShortcut(typeof(SetFillContextToBlackAndWhiteCommand), Key.D),
				new WorkspaceCommandShortcut(typeof(ToggleSnappingCommand), ';'),
				new WorkspaceCommandShortcut(typeof(CycleSnappingPlanesCommand), '\''),
				new WorkspaceCommandShortcut(typeof(SetBlendModeNormalCommand), Key.N, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeDarkenCommand), Key.K, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeMultiplyCommand), Key.M, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeColourBurnCommand), Key.B, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeLinearBurnCommand), Key.A, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeAddCommand), Key.W, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeLightenCommand), Key.G, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeScreenCommand), Key.S, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeColourDodgeCommand), Key.D, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeOverlayCommand), Key.O, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeSoftLightCommand), Key.F, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeHardightCommand), Key.H, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeVividLightCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeLinearLightCommand), Key.J, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModePinLightCommand), Key.Z, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeHardMixCommand), Key.L, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeDifferenceCommand), Key.E, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeExclusionCommand), Key.X, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeHueCommand), Key.U, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeSaturationCommand), Key.T, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeColourCommand), Key.C, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetBlendModeLuminosityCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetNextBlendModeCommand), Key.OemPlus, ModifierKeys.Shift, Key.Add, ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SetPreviousBlendModeCommand), Key.OemMinus, ModifierKeys.Shift, Key.Subtract, ModifierKeys.Shift),
			},
			Commands = new List<WorkspaceCommandShortcut>
			{
				new WorkspaceCommandShortcut(typeof(NewDocumentCommand), Key.N, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(OpenDocumentCommand), Key.O, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(CloseViewCommand), Key.W, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(CloseAllViewsCommand), Key.W, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(SaveDocumentCommand), Key.S, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(SaveDocumentAsCommand), Key.S, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ExportDocumentCommand), Key.S, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(PlaceFileCommand), Key.M, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(DocumentSetupCommand), Key.P, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(PrintDocumentCommand), Key.P, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(UndoCommand), Key.Z, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Z, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(CutCommand), Key.X, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(CopyCommand), Key.C, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(PasteCommand), Key.V, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(PasteStyleCommand), Key.V, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut( typeof( PasteInsideCommand ), Key.V, ModifierKeys.Alt | ModifierKeys.Control ),
				new WorkspaceCommandShortcut(typeof(PasteWithoutFormatCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(DuplicateObjectsCommand), Key.J, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(DeleteObjectsCommand), Key.Back, ModifierKeys.None),
				new WorkspaceCommandShortcut(typeof(PreferencesCommand), Key.OemComma, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ShowFindAndReplacePageCommand), Key.F, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(BoldCommand), Key.B, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ItalicCommand), Key.I, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(UnderlineCommand), Key.U, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(BiggerCommand), '>', ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(SmallerCommand), '<', ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(PreciseBiggerCommand), '>', ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(PreciseSmallerCommand), '<', ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(InsertIndexMarkCommand), '[', ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(TightenSpacingCommand), Key.Left, ModifierKeys.Alt),
				new WorkspaceCommandShortcut(typeof(LoosenSpacingCommand), Key.Right, ModifierKeys.Alt),
				new WorkspaceCommandShortcut(typeof(TightenSpacingMoreCommand), Key.Left, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(LoosenSpacingMoreCommand), Key.Right, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(UseSuperscriptBaselineCommand), Key.OemPlus, ModifierKeys.Control | ModifierKeys.Shift, Key.Add, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(UseSubscriptBaselineCommand), Key.OemMinus, ModifierKeys.Alt | ModifierKeys.Control, Key.Subtract, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(RaiseBaselineCommand), Key.Up, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(LowerBaselineCommand), Key.Down, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(PreciseRaiseBaselineCommand), Key.Up, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(PreciseLowerBaselineCommand), Key.Down, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(TextAlignLeftCommand), Key.L, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(TextAlignCentreCommand), Key.C, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(TextAlignRightCommand), Key.R, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(TextAlignJustifyLeftCommand), '|', ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(IncreaseParagraphLeadingCommand), Key.Down, ModifierKeys.Alt),
				new WorkspaceCommandShortcut(typeof(DecreaseParagraphLeadingCommand), Key.Up, ModifierKeys.Alt),
				new WorkspaceCommandShortcut(typeof(PreciseIncreaseParagraphLeadingCommand), Key.Down, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(PreciseDecreaseParagraphLeadingCommand), Key.Up, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(InsertLineBreakCommand), Key.Return, ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(InsertEmDashCommand), '-', ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(InsertEnDashCommand), '-', ModifierKeys.Alt),
				new WorkspaceCommandShortcut(typeof(InsertSoftHyphenCommand), '-', ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(InsertNonBreakingHyphenCommand), '-', ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(InsertNonBreakingSpaceCommand), Key.Space, ModifierKeys.Alt),
				new WorkspaceCommandShortcut(typeof(InsertRightIndentTabCommand), Key.Tab, ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(InsertIndentToHereCommand), '\\', ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ShowSpellingOptionsCommand), Key.Oem1, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ListIncreaseLevelCommand), ']', ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ListDecreaseLevelCommand), '[', ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(AddPageCommand), Key.PageDown, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(PreviousSpreadCommand), Key.PageUp, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(NextSpreadCommand), Key.PageDown, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(FindInLayerPanelCommand), Key.K, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(GroupNodesCommand), Key.G, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(UngroupNodesCommand), Key.G, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(MoveToFrontCommand), ']', ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ForwardOneCommand), ']', ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(BackOneCommand), '[', ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(MoveToBackCommand), '[', ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(AddCurvesAdjustmentLayerCommand), Key.M, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(AddBlackAndWhiteAdjustmentLayerCommand), Key.B, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(LockCommand), Key.L, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(UnlockCommand), Key.L, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(UnlockAllCommand), Key.L, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ShowAllCommand), Key.H, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(EditMasterDetachedCommand), Key.D, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(EditMasterAutoCommand), Key.C, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof( RenameLayerCommand ), Key.R, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SelectAllCommand), Key.A, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(SelectAllOnCurrentLayerCommand), Key.A, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(DeselectCommand), Key.D, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(InvertPixelSelectionCommand), Key.I, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(SelectNextCommand), ']', ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(SelectPreviousCommand), '[', ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(CycleSelectionBoxCommand), Key.OemPeriod, ModifierKeys.None),
				new WorkspaceCommandShortcut(typeof(SetSelectionBoxCommand), Key.OemPeriod, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomInCommand), Key.OemPlus, ModifierKeys.Control, Key.Add, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomOutCommand), Key.OemMinus, ModifierKeys.Control, Key.Subtract, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomToFitCommand), Key.D0, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomToWidthCommand), Key.D0, ModifierKeys.Alt | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ZoomToSelectionCommand), Key.D0, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomToDocumentCommand), Key.D0, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ZoomTo100Command), Key.D1, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomTo200Command), Key.D2, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomTo400Command), Key.D3, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomTo800Command), Key.D4, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomToActualSizeCommand), Key.D8, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ZoomToPixelSizeCommand), Key.D9, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ResetRotationCommand), Key.R, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(PixelViewModeCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(Pixel2xViewModeCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(AutoWireframeViewModeCommand), Key.Y, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(SplitViewModeCommand), ','),
				new WorkspaceCommandShortcut(typeof(ClipToCanvasCommand), '\\'),
				new WorkspaceCommandShortcut(typeof(ToggleGuidesCommand), ';', ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ToggleGridCommand), '\'', ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(TogglePixelGridCommand), '\'', ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ToggleRulersCommand), Key.R, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ToggleHideAllGuidesCommand), Key.W, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ToggleUICommand), Key.Tab, ModifierKeys.None),
				new WorkspaceCommandShortcut(typeof(HideStudioCommand), Key.H, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ShowToolbarCommand), Key.T, ModifierKeys.Alt | ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ToggleCharacterPageVisibilityCommand), Key.T, ModifierKeys.Control),
				new WorkspaceCommandShortcut(typeof(ToggleTypographyPageVisibilityCommand), Key.T, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand1), Key.D1, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand2), Key.D2, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand3), Key.D3, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand4), Key.D4, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand5), Key.D5, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand6), Key.D6, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand7), Key.D7, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand8), Key.D8, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand9), Key.D9, ModifierKeys.Control | ModifierKeys.Shift),
				new WorkspaceCommandShortcut(typeof(ShowHelpCommand), Key.F1, ModifierKeys.None),
				new WorkspaceCommandShortcut(typeof(ToggleUnicodeCommand), Key.U, ModifierKeys.Alt),
			},
			ToolTypes = new List<WorkspaceToolTypeShortcut>
			{
				new WorkspaceToolTypeShortcut(ToolType.Node, Key.V),
				new WorkspaceToolTypeShortcut(ToolType.Zoom, Key.A),
				new WorkspaceToolTypeShortcut(ToolType.Measure, Key.P),
				new WorkspaceToolTypeShortcut(ToolType.Crop, Key.G),
				new WorkspaceToolTypeShortcut(ToolType.VectorPlaceImage, Key.Y),
				new WorkspaceToolTypeShortcut(ToolType.ShapeRectangle, Key.M),
				new WorkspaceToolTypeShortcut(ToolType.ShapeEllipse, Key.M),
				new WorkspaceToolTypeShortcut(ToolType.ShapePolygon, Key.M),
				new WorkspaceToolTypeShortcut(ToolType.ArtText, Key.T),
				new WorkspaceToolTypeShortcut(ToolType.FrameText, Key.T),
				new WorkspaceToolTypeShortcut( ToolType.TableText, Key.T ),
				new WorkspaceToolTypeShortcut(ToolType.RasterFloodSelect, Key.I),
				new WorkspaceToolTypeShortcut(ToolType.Pen, Key.H),
				new WorkspaceToolTypeShortcut(ToolType.VectorFill, Key.Z),
				new WorkspaceToolTypeShortcut(ToolType.FormatDropper, Key.F),
				new WorkspaceToolTypeShortcut(ToolType.ColourPicker, Key.F),
			},
			ToolKeys = CreateToolKeysShortcuts()
		};
	}

	/// <summary>
	/// Returns a collection of commands which should be available everywhere.
	/// </summary>
	/// <returns>A collection of commands.</returns>
	public override ReadOnlyCollection<Type> GetGlobalCommands()
	{
		// A new List wrapped read-only on each call. It is kept apart from the GlobalCommands
		// shortcut list: SetFillTo50GreyCommand and PreviouslyViewedSpreadCommand appear here but
		// have no global binding, ToggleUnicodeCommand is bound under Commands as Alt+U, and the
		// blend-mode commands have global bindings but are not listed here.
		return new List<Type>
		{
			typeof(ShowSwitchDocumentDialogCommand),
			typeof(ReverseSwitchDocumentDialogCommand),
			typeof(ToggleFillContextCommand),
			typeof(SwapLineAndFillCommand),
			typeof(SetFillNoneCommand),
			typeof(ToggleSnappingCommand),
			typeof(CycleSnappingPlanesCommand),
			typeof(SetFillContextToBlackAndWhiteCommand),
			typeof(SetFillTo50GreyCommand),
			typeof(SwitchToNextViewCommand),
			typeof( PreviouslyViewedSpreadCommand ),
			typeof(ToggleUnicodeCommand),
		}.AsReadOnly();
	}




	public override ReadOnlyCollection<WorkspaceToolbarItem> GetDefaultToolbar()
	{
		// Default layout: WorkspaceGroup first and UserStatus last, with groups divided by
		// FlexibleSpace or Space entries, which are list items like any other control type and may
		// repeat.
		List<ToolbarControlType> types = new()
		{
			ToolbarControlType.WorkspaceGroup,
			ToolbarControlType.FlexibleSpace,
			ToolbarControlType.DefaultsGroup,
			ToolbarControlType.FlexibleSpace,
			ToolbarControlType.WrappingGroup,
			ToolbarControlType.FlexibleSpace,
			ToolbarControlType.PinToTextGroup,
			ToolbarControlType.FlexibleSpace,
			ToolbarControlType.PreviewMode,
			ToolbarControlType.Space,
			ToolbarControlType.BaselineGridGroup,
			ToolbarControlType.Space,
			ToolbarControlType.LayoutSnappingGroup,
			ToolbarControlType.FlexibleSpace,
			ToolbarControlType.OrderGroup,
			ToolbarControlType.Space,
			ToolbarControlType.AlignmentPopup,
			ToolbarControlType.Space,
			ToolbarControlType.TransformGroup,
			ToolbarControlType.Space,
			ToolbarControlType.InsertionTargetGroup,
			ToolbarControlType.FlexibleSpace,
			ToolbarControlType.UserStatus
		};
		// No entry above is ToolbarControlType.None, so as written this removes nothing; it drops
		// any None value before the list reaches WorkspaceControls.CreateControls.
		types.RemoveAll( type => type == ToolbarControlType.None );
		// CreateControls receives this workspace along with the types, and its result is wrapped
		// read-only without copying.
		return WorkspaceControls.CreateControls(types, this).AsReadOnly();
	}

	public override ReadOnlyCollection<WorkspaceToolbarItem> GetAvailableToolbar()
	{
		// Lists each control type once, including a single FlexibleSpace and Space at the end;
		// every type used by GetDefaultToolbar is present here, along with the individual order,
		// align, distribute, flip, rotate and view-mode controls.
		List<ToolbarControlType> types = new()
		{
			ToolbarControlType.WorkspaceGroup,
			ToolbarControlType.UserStatus,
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
			ToolbarControlType.WrappingGroup,
			ToolbarControlType.PinToTextGroup,
			ToolbarControlType.BaselineGridGroup,
			ToolbarControlType.ViewModeGroup,
			ToolbarControlType.AdvancedViewModeGroup,
			ToolbarControlType.GreyscaleViewMode,
			ToolbarControlType.FXViewMode,
			ToolbarControlType.PreviewMode,
			ToolbarControlType.LayoutSnappingGroup,
			ToolbarControlType.FlexibleSpace,
			ToolbarControlType.Space
		};
		// As in GetDefaultToolbar, no entry is None, so this removes nothing from the list as
		// written.
		types.RemoveAll( type => type == ToolbarControlType.None );
		return WorkspaceControls.CreateControls(types, this).AsReadOnly();
	}

	public override ReadOnlyCollection<WorkspaceToolPaneItemId> GetDefaultTools()
	{
		// Four Separator entries divide the pane into five groups; Crop stands alone between the
		// second and third separators.
		return new List<WorkspaceToolPaneItemId>
		{
			WorkspaceToolPaneItemId.Select,
			WorkspaceToolPaneItemId.Node,
			WorkspaceToolPaneItemId.Separator,
			WorkspaceToolPaneItemId.FrameText,
			WorkspaceToolPaneItemId.TableText,
			WorkspaceToolPaneItemId.ArtText,
			WorkspaceToolPaneItemId.Pen,
			WorkspaceToolPaneItemId.ShapeFlyout,
			WorkspaceToolPaneItemId.PictureFrameRectangle,
			WorkspaceToolPaneItemId.PictureFrameEllipse,
			WorkspaceToolPaneItemId.PlaceImage,
			WorkspaceToolPaneItemId.DataMerge,
			WorkspaceToolPaneItemId.Separator,
			WorkspaceToolPaneItemId.Crop,
			WorkspaceToolPaneItemId.Separator,
			WorkspaceToolPaneItemId.Fill,
			WorkspaceToolPaneItemId.Transparency,
			WorkspaceToolPaneItemId.PickerFlyout,
			WorkspaceToolPaneItemId.Separator,
			WorkspaceToolPaneItemId.Pan,
			WorkspaceToolPaneItemId.Zoom,
		}.AsReadOnly();
	}

	public override ReadOnlyCollection<WorkspaceToolPaneItemId> GetAvailableTools()
	{
		// Every id in GetDefaultTools appears here too, plus TextFlyout, Measure, Area,
		// ColourPicker, FormatDropper and the individual shapes; Separator is listed once, at the
		// end.
		return new List<WorkspaceToolPaneItemId>
		{
			WorkspaceToolPaneItemId.Select,
			WorkspaceToolPaneItemId.Node,
			WorkspaceToolPaneItemId.FrameText,
			WorkspaceToolPaneItemId.TableText,
			WorkspaceToolPaneItemId.ArtText,
			WorkspaceToolPaneItemId.TextFlyout,
			WorkspaceToolPaneItemId.Pen,
			WorkspaceToolPaneItemId.ShapeFlyout,
			WorkspaceToolPaneItemId.PictureFrameRectangle,
			WorkspaceToolPaneItemId.PictureFrameEllipse,
			WorkspaceToolPaneItemId.PlaceImage,
			WorkspaceToolPaneItemId.DataMerge,
			WorkspaceToolPaneItemId.Measure,
			WorkspaceToolPaneItemId.Area,
			WorkspaceToolPaneItemId.Crop,
			WorkspaceToolPaneItemId.Fill,
			WorkspaceToolPaneItemId.Transparency,
			WorkspaceToolPaneItemId.PickerFlyout,
			WorkspaceToolPaneItemId.ColourPicker,
			WorkspaceToolPaneItemId.FormatDropper,
			WorkspaceToolPaneItemId.Pan,
			WorkspaceToolPaneItemId.Zoom,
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
			WorkspaceToolPaneItemId.ShapeSpiral,
			WorkspaceToolPaneItemId.ShapeQRCode,
			WorkspaceToolPaneItemId.ShapeCat,
			WorkspaceToolPaneItemId.Separator
		}.AsReadOnly();
	}

	/// <summary>
	/// Gets the workspace tool schema version
	/// </summary>
	public override int GetToolsSchema()
	{
		// A fixed version number for the tool lists; nothing in this class reads or compares it.
		return 1;
	}

	/// <summary>
	/// Gets the workspace toolbars schema version
	/// </summary>
	public override int GetToolbarsSchema()
	{
		// A fixed version number for the toolbar lists, independent of the tools and shortcuts
		// numbers.
		return 2;
	}

	/// <summary>
	/// Gets the workspace shortcuts schema version
	/// </summary>
	public override int GetShortcutsSchema()
	{
		// A fixed version number for the shortcut lists, set to 0 while the tools and toolbars
		// report 1 and 2.
		return 0;
	}

	public override IWorkspace Clone()
	{
		// Returns a new LayoutWorkspace rather than copying this one; this class adds no fields,
		// so nothing declared here is lost, and any state the base type holds starts as it does
		// for any new instance.
		return new LayoutWorkspace();
	}
}
