/*
 * A checkable view command with the show_ruler icon; its checked state is not stored here.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class ToggleToolRulerCommand : ViewCommand
    {
        public override string IconName => "show_ruler";

        public override bool IsCheckable => true;

        /// <summary>
        /// The state is whatever Module1.dzwe returns for Module1.desr(), passed through unchanged.
        /// </summary>
        protected override unsafe bool? ValidateIsChecked()
        {
			return Module1.dzwe(Module1.desr());
        }
    }
}
