namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The table cell rotation command that the fixed-angle rotation commands (0, 90, 180, 270
    /// degrees) belong to.
    /// </summary>
    public class CellRotationCommand : TextCommand
    {
        public CellRotationCommand()
        {
        }
    }
}
