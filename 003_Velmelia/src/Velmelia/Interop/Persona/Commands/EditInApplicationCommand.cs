/*
 * Three commands share one base class and differ only in the fixed product value each hands to the
 * base CanExecute and Execute overloads, so every check and action runs in that shared code. The
 * parameter is forwarded unchanged, and each CanExecute result is marshalled as a one-byte boolean
 * for native callers.
 */
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Commands
{
	public abstract partial class EditInCommand : Command
	{
	}

	/// <summary>
	/// Always passes the Photo product value to the base overloads.
	/// </summary>
	public class EditInPhotoCommand : EditInCommand
	{
		/// <inheritdoc cref="ICommand.CanExecute(object)" />
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter) => base.CanExecute(parameter, Affinity.Product.Photo);

		/// <inheritdoc cref="ICommand.Execute(object)" />
		public override void Execute(object parameter) => base.Execute(parameter, Affinity.Product.Photo);
	}

	/// <summary>
	/// Always passes the Designer product value to the base overloads.
	/// </summary>
	public class EditInDesignerCommand : EditInCommand
	{
		/// <inheritdoc cref="ICommand.CanExecute(object)" />
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter) => base.CanExecute(parameter, Affinity.Product.Designer);

		/// <inheritdoc cref="ICommand.Execute(object)" />
		public override void Execute(object parameter) => base.Execute(parameter, Affinity.Product.Designer);
	}

	/// <summary>
	/// Always passes the Publisher product value to the base overloads.
	/// </summary>
	public class EditInPublisherCommand : EditInCommand
	{
		/// <inheritdoc cref="ICommand.CanExecute(object)" />
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter) => base.CanExecute(parameter, Affinity.Product.Publisher);

		/// <inheritdoc cref="ICommand.Execute(object)" />
		public override void Execute(object parameter) => base.Execute(parameter, Affinity.Product.Publisher);
	}
}
