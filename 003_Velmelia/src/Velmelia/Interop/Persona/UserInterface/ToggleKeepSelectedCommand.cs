using System;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
	/// <summary>
	/// Toggles keep selected
	/// </summary>
	internal class ToggleKeepSelectedCommand : Command
	{
		/// <summary>
		/// Overrides Command.
		/// </summary>
		/// <seealso cref="Command" />
		public override bool CanExecute( Object parameter )
		{
			// Always returns true, so the command is available even with no selection or
			// parameter.
			return true;
		}

		/// <summary>
		/// Overrides Command.
		/// </summary>
		/// <seealso cref="Command" />
		public override string IconName => "keep_selected";

		/// <summary>
		/// Overrides Command.
		/// </summary>
		/// <seealso cref="Command" />
		public override bool IsCheckable => true;
	}
}
