/*
 * Checked view commands tied to one ImagePlacement value each. Both subclasses pass a fixed value
 * up to the base constructor, which stores it once.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
    public class PlacementPolicyCommand : CheckedViewCommand
    {
        /// <summary>
        /// Set only in the constructor and readonly, so a command's placement cannot change after
        /// creation.
        /// </summary>
        private readonly ImagePlacement m_policy;

        public PlacementPolicyCommand(ImagePlacement value)
        {
            m_policy = value;
        }
    }

    /// <summary>
    /// Parameterless, so its placement is always ImagePlacement.Embedded.
    /// </summary>
    public class PlacementPolicyEmbeddedCommand : PlacementPolicyCommand
    {
        public PlacementPolicyEmbeddedCommand() :
            base(ImagePlacement.Embedded)
        {
            // empty
        }
    }

    /// <summary>
    /// Parameterless, so its placement is always ImagePlacement.Linked.
    /// </summary>
    public class PlacementPolicyLinkedCommand : PlacementPolicyCommand
    {
        public PlacementPolicyLinkedCommand() :
            base(ImagePlacement.Linked)
        {
            // empty
        }
    }
}
