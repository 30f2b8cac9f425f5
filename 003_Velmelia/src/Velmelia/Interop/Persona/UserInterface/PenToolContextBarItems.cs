/*
 * Declares the pen tool's context bar and the commands behind its controls. The bar class reports
 * ToolType.Pen as the tool it prefers. Four mode commands each hand a fixed Mode value to the
 * PenModeCommand base. The remaining commands derive directly from Command: some supply their own
 * icon name, and two also report themselves as checkable.
 */
using Velmelia.Interop.Persona.Commands;
using System;

namespace Velmelia.Interop.Persona.UserInterface
{
	public class PenToolContextBarItems: ContextBarItems
	{
		#region Declaring Context Bar Items

		public override ToolType GetPreferredToolType()
		{
			return ToolType.Pen;
		}

		#endregion Declaring Context Bar Items
	}

	#region Pen Tool Mode Commands

	/// <summary>
	/// The four mode commands differ only in the Mode value passed to the base constructor: Pen,
	/// Smart, Polygon or Line.
	/// </summary>
	class PenModePenCommand : PenModeCommand
	{
		public PenModePenCommand() : base(Mode.Pen) { }
	}

	class PenModeSmartCommand : PenModeCommand
	{
		public PenModeSmartCommand() : base(Mode.Smart) { }
	}

	class PenModePolygonCommand : PenModeCommand
	{
		public PenModePolygonCommand() : base(Mode.Polygon) { }
	}

	class PenModeLineCommand : PenModeCommand
	{
		public PenModeLineCommand() : base(Mode.Line) { }
	}

	public class PenPreserveSelectionModeCommand : Command
	{
		public PenPreserveSelectionModeCommand() : base()
		{
		}

		public override string IconName => "preserveselectionmode";
	}

	public class PenAddToCurvesModeCommand : Command
	{
		public PenAddToCurvesModeCommand() : base()
		{
		}

		public override string IconName => "addtocurvesmode";
	}

	public class PenRubberBandModeCommand : Command
	{
		public PenRubberBandModeCommand() : base()
		{
		}

		public override string IconName => "rubberbandmode";
	}

	/// <summary>
	/// Overrides no icon name, so IconName comes from Command, as it does for PenSelectPathCommand.
	/// </summary>
	class PenMaskPathCommand : Command
	{
		public PenMaskPathCommand() : base()
		{
		}
	}

	class PenSelectPathCommand : Command
	{
		public PenSelectPathCommand() : base()
		{
		}
	}

	/// <summary>
	/// Checkable like PenStyleUseLineCommand; the two differ only in the icon name they return.
	/// </summary>
	public class PenStyleUseFillCommand : Command
	{
		public PenStyleUseFillCommand(): base()
		{
		}

		public override string IconName => "contour_forceclose";
		public override Boolean IsCheckable => true;
	}

	public class PenStyleUseLineCommand : Command
	{
		public PenStyleUseLineCommand() : base()
		{
		}

		public override string IconName => "contour_forceopen";
		public override Boolean IsCheckable => true;
	}
	#endregion Pen Tool Mode Commands
}
