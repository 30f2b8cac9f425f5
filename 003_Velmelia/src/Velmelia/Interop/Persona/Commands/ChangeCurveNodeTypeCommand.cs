/*
 * Node-selection command that sets the type of the selected curve nodes. The type fixed at
 * construction chooses the icon name, and two subclasses preset sharp or smooth.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
	public class ChangeCurveNodeTypeCommand : NodeSelectionCommand
	{
		public ChangeCurveNodeTypeCommand(NodeType nodeType)
			: base()
		{
			m_nodeType = nodeType;
		}

		public ChangeCurveNodeTypeCommand()
			: base()
		{
		}

		public enum NodeType
		{
			Sharp = 1,
			Smooth = 2,
			Smart = 3
		};
		/// <summary>
		/// Parameterless construction leaves the type at Sharp.
		/// </summary>
		private NodeType m_nodeType = NodeType.Sharp;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter)
		{
			// Availability rests wholly on the base check, so once it passes, any selection is
			// accepted.
			if (!base.CanExecute(parameter))
			{
				return false;
			}

			// There is currently no way to tell if segments are straight or curved
			return true;
		}

		public override string IconName
		{
			get
			{
				switch (m_nodeType)
				{
					case NodeType.Sharp:
						return "Sharp Corner";
					case NodeType.Smooth:
						return "Smooth Corner";
					case NodeType.Smart:
						return "Smart Corner";
					// A value outside the enum, such as a cast zero, yields an empty icon name.
					default:
						return "";
				}
			}
		}
	}

	public class ChangeCurveNodeTypeSharpCommand : ChangeCurveNodeTypeCommand
	{
		public ChangeCurveNodeTypeSharpCommand()
			: base(NodeType.Sharp)
		{
		}
	}

	public class ChangeCurveNodeTypeSmoothCommand : ChangeCurveNodeTypeCommand
	{
		public ChangeCurveNodeTypeSmoothCommand()
			: base(NodeType.Smooth)
		{
		}
	}
}
