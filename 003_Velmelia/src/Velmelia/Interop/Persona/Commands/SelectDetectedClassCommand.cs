namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Adds no members; all behaviour comes from ViewCommand, and no premium icon is set here.
    /// </summary>
    public partial class SelectDetectedClassCommand : ViewCommand
	{
	}
}
