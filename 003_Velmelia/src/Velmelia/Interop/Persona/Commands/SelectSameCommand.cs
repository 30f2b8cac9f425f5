/*
 * Select same commands share one enablement rule from an abstract base. There must be a current
 * document that can apply commands and a selection with a single node selected. Each concrete
 * comparison type, for colour, stroke weight, size, rotation and the rest, is empty and inherits
 * that rule. A separate checked command toggles a ToolsSettings flag for whether select same
 * includes hidden objects.
 */
using System;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
	public abstract class SelectSameCommand : ViewCommand
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter)
		{
			// Unlike SaveDocumentCommand, base.CanExecute is not consulted, so enablement depends
			// only on the document and the selection.
			Document currentDocument = GetCurrentDocument();
			if (currentDocument != null && currentDocument.CanApplyCommands())
			{
				DocumentSelection selection = GetCurrentSelection();
				// Example: a document that can apply commands with a two-node selection yields
				// false. A null selection yields false without the selection being queried.
				bool result = (selection != null) && selection.IsSingleNodeSelected();
				GC.KeepAlive(this);
				return result;
			}

			// Reached when there is no document or it cannot apply commands; KeepAlive runs on
			// both return paths.
			GC.KeepAlive(this);
			return false;
		}
	}

	public class SelectSameFillColourCommand : SelectSameCommand
	{
	}

	public class SelectSameStrokeColourCommand : SelectSameCommand
	{
	}

	public class SelectSameFillAndStrokeColourCommand : SelectSameCommand
	{
	}

	public class SelectSameStrokeWeightCommand : SelectSameCommand
	{
	}

	public class SelectSameStrokeWeightEqualCommand : SelectSameCommand
	{
	}

	public class SelectSameStrokeWeightLessCommand : SelectSameCommand
	{
	}

	public class SelectSameStrokeWeightLessOrEqualCommand : SelectSameCommand
	{
	}

	public class SelectSameStrokeWeightGreaterCommand : SelectSameCommand
	{
	}

	public class SelectSameStrokeWeightGreaterOrEqualCommand : SelectSameCommand
	{
	}

	public class SelectSameTransparencyCommand : SelectSameCommand
	{
	}

	public class SelectSameBlendModeCommand : SelectSameCommand
	{
	}

	public class SelectSameNameCommand : SelectSameCommand
	{
	}

	public class SelectSameShapeCommand : SelectSameCommand
	{
	}

	public class SelectSameWidthCommand : SelectSameCommand
	{
	}

	public class SelectSameWidthLessCommand : SelectSameCommand
	{
	}

	public class SelectSameWidthLessOrEqualCommand : SelectSameCommand
	{
	}

	public class SelectSameWidthGreaterCommand : SelectSameCommand
	{
	}

	public class SelectSameWidthGreaterOrEqualCommand : SelectSameCommand
	{
	}

	public class SelectSameHeightCommand : SelectSameCommand
	{
	}

	public class SelectSameHeightLessCommand : SelectSameCommand
	{
	}

	public class SelectSameHeightLessOrEqualCommand : SelectSameCommand
	{
	}

	public class SelectSameHeightGreaterCommand : SelectSameCommand
	{
	}

	public class SelectSameHeightGreaterOrEqualCommand : SelectSameCommand
	{
	}

	public class SelectSameRotationCommand : SelectSameCommand
	{
	}

	public class SelectSameTagColourCommand : SelectSameCommand
	{
	}

	/// <summary>
	/// Derives from CheckedViewCommand rather than SelectSameCommand, so it is not gated by the
	/// single-node rule.
	/// </summary>
	public class SelectSameHiddenObjectsCommand : CheckedViewCommand
	{
		public override void Execute(object parameter)
		{
			ToolsSettings settings = GetSettings<ToolsSettings>();
			// Flips the flag on the settings object; ValidateIsChecked reads it back on its next
			// call.
			settings.SelectSameSelectsHiddenObjects = !settings.SelectSameSelectsHiddenObjects;
			GC.KeepAlive(this);

		}

		protected override bool? ValidateIsChecked()
		{
			bool? result = GetSettings<ToolsSettings>().SelectSameSelectsHiddenObjects;
			GC.KeepAlive(this);
			return result;
		}
	}
}
