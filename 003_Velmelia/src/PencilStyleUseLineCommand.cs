using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;

public class PencilStyleUseLineCommand : Command
{
	public PencilStyleUseLineCommand()
	{
	}
	public override string IconName
	{
		// The line style reuses the contour force open icon.
		get	{ return "contour_forceopen"; }
	}
	public override bool IsCheckable
	{
		get	{ return true; }
	}
}
