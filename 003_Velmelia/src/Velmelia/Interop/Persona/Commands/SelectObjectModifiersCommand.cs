/*
 * Selection modifier commands. Each object category that has a plain SelectObject command gets
 * three empty ViewCommand types here, suffixed Add, Remove and SubSelect, and these differ only by
 * type. The one type with behavior toggles whether select object includes hidden objects. Its
 * Execute flips a ToolsSettings flag, and its ValidateIsChecked reads the same flag back, so the
 * checked state follows the stored setting.
 */
using System;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
	/// <summary>
	/// These are the text category triplets; their plain forms are SelectObjectArtTextCommand,
	/// SelectObjectFrameTextCommand and SelectObjectPathTextCommand.
	/// </summary>
	public class SelectObjectArtTextAddCommand : ViewCommand
	{
	}

	public class SelectObjectArtTextRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectArtTextSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectFrameTextAddCommand : ViewCommand
	{
	}

	public class SelectObjectFrameTextRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectFrameTextSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectPathTextAddCommand : ViewCommand
	{
	}

	public class SelectObjectPathTextRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectPathTextSubSelectCommand : ViewCommand
	{
	}

	/// <summary>
	/// Table text nodes triplet, matching SelectObjectTableTextNodesCommand.
	/// </summary>
	public class SelectObjectTableTextNodesAddCommand : ViewCommand
	{
	}

	public class SelectObjectTableTextNodesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectTableTextNodesSubSelectCommand : ViewCommand
	{
	}

	/// <summary>
	/// Vector category triplets for curves, open curves, closed curves, shapes and artboards. Each
	/// matches a plain command such as SelectObjectCurvesCommand or SelectObjectArtboardsCommand.
	/// </summary>
	public class SelectObjectCurvesAddCommand : ViewCommand
	{
	}

	public class SelectObjectCurvesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectCurvesSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectOpenCurvesAddCommand : ViewCommand
	{
	}

	public class SelectObjectOpenCurvesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectOpenCurvesSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectClosedCurvesAddCommand : ViewCommand
	{
	}

	public class SelectObjectClosedCurvesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectClosedCurvesSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectShapesAddCommand : ViewCommand
	{
	}

	public class SelectObjectShapesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectShapesSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectArtboardsAddCommand : ViewCommand
	{
	}

	public class SelectObjectArtboardsRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectArtboardsSubSelectCommand : ViewCommand
	{
	}

	/// <summary>
	/// Picture frame and merge node triplets, matching their plain SelectObject commands.
	/// </summary>
	public class SelectObjectPictureFramesAddCommand : ViewCommand
	{
	}

	public class SelectObjectPictureFramesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectPictureFramesSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectMergeNodesAddCommand : ViewCommand
	{
	}

	public class SelectObjectMergeNodesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectMergeNodesSubSelectCommand : ViewCommand
	{
	}

	/// <summary>
	/// Attribute category triplets from filled through opaque. Each attribute's opposite, such as
	/// unfilled for filled, gets its own triplet as well.
	/// </summary>
	public class SelectObjectFilledAddCommand : ViewCommand
	{
	}

	public class SelectObjectFilledRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectFilledSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectUnfilledAddCommand : ViewCommand
	{
	}

	public class SelectObjectUnfilledRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectUnfilledSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectStrokedAddCommand : ViewCommand
	{
	}

	public class SelectObjectStrokedRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectStrokedSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectUnstrokedAddCommand : ViewCommand
	{
	}

	public class SelectObjectUnstrokedRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectUnstrokedSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectDashedAddCommand : ViewCommand
	{
	}

	public class SelectObjectDashedRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectDashedSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectUndashedAddCommand : ViewCommand
	{
	}

	public class SelectObjectUndashedRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectUndashedSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectConstrainedAddCommand : ViewCommand
	{
	}

	public class SelectObjectConstrainedRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectConstrainedSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectTransparentAddCommand : ViewCommand
	{
	}

	public class SelectObjectTransparentRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectTransparentSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectOpaqueAddCommand : ViewCommand
	{
	}

	public class SelectObjectOpaqueRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectOpaqueSubSelectCommand : ViewCommand
	{
	}

	/// <summary>
	/// Content kind triplets for images, pixel layers, groups, vector layers, embedded documents
	/// and symbols. Groups come before vector layers here, which does not affect behavior.
	/// </summary>
	public class SelectObjectImagesAddCommand : ViewCommand
	{
	}

	public class SelectObjectImagesRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectImagesSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectPixelLayersAddCommand : ViewCommand
	{
	}

	public class SelectObjectPixelLayersRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectPixelLayersSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectGroupsAddCommand : ViewCommand
	{
	}

	public class SelectObjectGroupsRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectGroupsSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectVectorLayersAddCommand : ViewCommand
	{
	}

	public class SelectObjectVectorLayersRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectVectorLayersSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectEmbeddedDocumentsAddCommand : ViewCommand
	{
	}

	public class SelectObjectEmbeddedDocumentsRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectEmbeddedDocumentsSubSelectCommand : ViewCommand
	{
	}

	public class SelectObjectSymbolsAddCommand : ViewCommand
	{
	}

	public class SelectObjectSymbolsRemoveCommand : ViewCommand
	{
	}

	public class SelectObjectSymbolsSubSelectCommand : ViewCommand
	{
	}

	/// <summary>
	/// Derives from CheckedViewCommand, whose ValidateIsChecked hook this class overrides to report
	/// a checked state.
	/// </summary>
	public class SelectObjectHiddenObjectsCommand : CheckedViewCommand
	{
		public override void Execute(object parameter)
		{
			// Reads and writes the same settings object, so each run inverts the stored value:
			// true becomes false and false becomes true.
			ToolsSettings settings = GetSettings<ToolsSettings>();
			settings.SelectObjectSelectsHiddenObjects = !settings.SelectObjectSelectsHiddenObjects;
			// Keeps this command reachable until the toggle has run, so the garbage collector does
			// not treat it as dead earlier in the method.
			GC.KeepAlive(this);
		}

		protected override bool? ValidateIsChecked()
		{
			// Fetches the settings on every call rather than caching them, so the checked state
			// matches whatever Execute last wrote.
			bool? result = GetSettings<ToolsSettings>().SelectObjectSelectsHiddenObjects;
			GC.KeepAlive(this);
			return result;
		}
	}
}
