/*
 * A bad-pixel mode command keeps one of two modes, pixel or column, chosen when it is built. The
 * two subclasses fix that choice through parameterless constructors. CanExecute returns true for
 * any parameter, so these commands are always enabled.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    internal class AstroBadPixelModeCommand : Velmelia.Interop.Persona.Commands.Command
    {
        public AstroBadPixelModeCommand(Mode mode)
            : base()
        {
            m_mode = mode;
        }

        public override System.Boolean CanExecute(System.Object parameter)
        {
            return true;
        }

        public override System.String IconName
        {
            get { return ""; }
        }

        public enum Mode
        {
            Pixel,
            Column
        }

        /// <summary>
        /// Assigned only in the constructor and not changed afterwards in this class.
        /// </summary>
        private Mode m_mode;
    }

    internal class AstroStackBadPixelModePixelCommand : AstroBadPixelModeCommand
    {
        public AstroStackBadPixelModePixelCommand() : base(Mode.Pixel) { }
    }

    internal class AstroStackBadPixelModeColumnCommand : AstroBadPixelModeCommand
    {
        public AstroStackBadPixelModeColumnCommand() : base(Mode.Column) { }
    }
}
