namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Turn the current view a step left or right, as the view menus list them beside
    /// ResetRotationCommand; the engine carries them out and a held shortcut repeats them.
    /// </summary>
    public class RotateLeftCommand : ViewCommand
    {
        public override bool CanRepeat => true;
    }

    public class RotateRightCommand : ViewCommand
    {
        public override bool CanRepeat => true;
    }
}
