using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command toggles showing the alignment handles in the current document.
    /// </summary>
    class ShowAlignmentHandlesCommand : CheckedViewCommand
    {
        /// <summary>
        /// Icon name for the toggle; the checked state comes from the base class.
        /// </summary>
        public override string IconName
        { 
            get { return "alignment_mode"; } 
        }
    }
}
