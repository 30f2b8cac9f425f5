/*
 * Node-selection command for mesh junction types, built like the curve node command. A type fixed
 * by the constructor chooses the icon name, and subclasses preset sharp or smooth.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
	public class ChangeMeshJuntionTypeCommand : NodeSelectionCommand
	{
		public ChangeMeshJuntionTypeCommand(NodeType nodeType)
			: base()
		{
			m_nodeType = nodeType;
		}

		public ChangeMeshJuntionTypeCommand()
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
		/// This stays Sharp unless a type is passed to the constructor.
		/// </summary>
		private NodeType m_nodeType = NodeType.Sharp;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter)
		{
			// Nothing is added to the base check, and its result is returned unchanged.
			if (!base.CanExecute(parameter))
			{
				return false;
			}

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
					// Any value outside the three named types, such as a cast zero, gives an empty
					// name.
					default:
						return "";
				}
			}
		}
	}

	public class ChangeMeshJunctionTypeSharpCommand : ChangeMeshJuntionTypeCommand
	{
		public ChangeMeshJunctionTypeSharpCommand()
			: base(NodeType.Sharp)
		{
		}
	}

	public class ChangeMeshJunctionTypeSmoothCommand : ChangeMeshJuntionTypeCommand
	{
		public ChangeMeshJunctionTypeSmoothCommand()
			: base(NodeType.Smooth)
		{
		}
	}
}
