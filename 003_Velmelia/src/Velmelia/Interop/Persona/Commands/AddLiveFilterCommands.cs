/*
 * Five live filter commands share an abstract base that keeps the ToolType each one passes to its
 * constructor. The subclasses add nothing else, so they differ only in that fixed value.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base for all AddLiveFilterCommands.
    /// </summary>
    public abstract class AddLiveFilterCommand : ViewCommand
    {
        /// <summary>
        /// Set once during construction and not changed afterwards in this class.
        /// </summary>
        private ToolType m_toolType;

        /// <summary>
        /// Protected, so only a subclass can create one, and it must name its ToolType.
        /// </summary>
        protected AddLiveFilterCommand(ToolType toolType) : base()
        {
            m_toolType = toolType;
        }
    }
    
    public class AddGaussianLiveFilterCommand : AddLiveFilterCommand
    {
        public AddGaussianLiveFilterCommand() : base(ToolType.GaussianEffect) { }
    }
    
    public class AddBoxLiveFilterCommand : AddLiveFilterCommand
    {
        public AddBoxLiveFilterCommand() : base(ToolType.BoxEffect) { }
    }

    public class AddMedianLiveFilterCommand : AddLiveFilterCommand
    {
        public AddMedianLiveFilterCommand() : base(ToolType.MedianEffect) { }
    }

    public class AddBilateralLiveFilterCommand : AddLiveFilterCommand
    {
        public AddBilateralLiveFilterCommand() : base(ToolType.BilateralEffect) { }
    }

    public class AddMotionBlurLiveFilterCommand : AddLiveFilterCommand
    {
        public AddMotionBlurLiveFilterCommand() : base(ToolType.MotionBlurEffect) { }
    }
}
