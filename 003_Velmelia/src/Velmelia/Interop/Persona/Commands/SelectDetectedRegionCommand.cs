namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Adds no members; everything is inherited from ViewCommand, with no premium icon override.
    /// </summary>
    public partial class SelectDetectedRegionCommand : ViewCommand
	{
	}
}
