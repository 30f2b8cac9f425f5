/*
 * Declares six checked view commands. Three derive from the abstract SetEditDetachedCommand, and
 * each returns one fixed DetachInterfaces value (Detached, Linked or Restricted) through
 * DetachType. The three master commands add nothing to CheckedViewCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public abstract class SetEditDetachedCommand : CheckedViewCommand
    {
        /// <summary>
        /// Each subclass returns a constant here, so each command type is tied to exactly one value
        /// that cannot change at run time.
        /// </summary>
        protected abstract DetachInterfaces DetachType { get; }
    }

    public class EditChildrenDetachedCommand : SetEditDetachedCommand
    {
        protected override DetachInterfaces DetachType
        {
            get { return DetachInterfaces.Detached; }
        }
    }

    public class EditChildrenLinkedCommand : SetEditDetachedCommand
    {
        protected override DetachInterfaces DetachType
        {
            get { return DetachInterfaces.Linked; }
        }
    }

    public class EditChildrenRestrictedCommand : SetEditDetachedCommand
    {
        protected override DetachInterfaces DetachType
        {
            get { return DetachInterfaces.Restricted; }
        }
    }

    public class EditMasterDetachedCommand : CheckedViewCommand
    {
    }

    public class EditMasterLinkedCommand : CheckedViewCommand
    {
    }

    public class EditMasterAutoCommand : CheckedViewCommand
    {
    }
}
