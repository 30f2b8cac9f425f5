/*
 * Base for commands bound to a WindingOrderMode: the protected constructor stores the mode a
 * subclass passes in, and IsCheckable reports true so the command can carry a checked state.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Geometry;

namespace Velmelia.Interop.Persona.Commands
{
	public class SetFillModeCommand : DocumentStructureCommand
	{
		/// <summary>
		/// Set once in the constructor; it is not reassigned anywhere in this class.
		/// </summary>
		private WindingOrderMode m_windingOrderMode;

		public override bool IsCheckable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		protected SetFillModeCommand(WindingOrderMode windingOrderMode)
		{
			m_windingOrderMode = windingOrderMode;
		}
	}
}
