using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Replicates the behaviour of the Persona.com_publisher_controls.btsplitpopup Opus tool.
    /// Derives from <see cref="WorkspaceToolbarButton"/>, since that's the Persona tool's parent: unlike most other toolbar
    /// 'complex controls', it does not contain other controls.
    /// </summary>
    public class WorkspaceToolbarSplitPopupButton : WorkspaceToolbarButton
    {
        /// <summary>
        /// The command type is passed straight to the base button; this class only overrides the
        /// drop-down mode, so everything else about the button follows its command.
        /// </summary>
        public WorkspaceToolbarSplitPopupButton(Type commandType) : base(commandType)
        {
        }

        /// <summary>
        /// This property returns a hard-coded value, whatever the value of the command's associated tool attribute.
        /// </summary>
        public override DropDownMode DropDownMode => DropDownMode.Split;
    }
}
