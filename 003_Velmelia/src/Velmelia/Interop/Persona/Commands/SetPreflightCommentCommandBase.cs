using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class for setting a comment against one or more issues
    /// </summary>
    public abstract class SetPreflightCommentCommandBase : ViewCommand
    {
        /// <summary>
        /// Takes no arguments; subclasses supply the comment to apply.
        /// </summary>
        public SetPreflightCommentCommandBase()
        {
        }
    }
}
