using Velmelia.Interop.Persona.UserInterface;

public class SculptModeCommand : Velmelia.Interop.Persona.Commands.Command
{
	public SculptModeCommand()
	{
	}
	public override string IconName
	{
		// Icon resource name for this command.
		get	{ return "sculptmode"; }
	}
}
