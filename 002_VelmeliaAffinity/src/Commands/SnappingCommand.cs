/*
 * Extends the interop SnappingCommand by supplying a SnappingManager control as its drop-down
 * content.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    public class SnappingCommand : Velmelia.Interop.Persona.Commands.SnappingCommand
    {
        public SnappingCommand()
        {
        }

        #region Command

        public override object DropDownContent
        {
            // A new SnappingManager is built on every read; no instance is kept.
            get => new SnappingManager();
        }
        #endregion
    }
}
