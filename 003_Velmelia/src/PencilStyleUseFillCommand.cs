using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;

public class PencilStyleUseFillCommand : Command
{
	public PencilStyleUseFillCommand()
	{
	}
	public override string IconName
	{
		// The fill style reuses the contour force close icon.
		get { return "contour_forceclose"; }
	}
	public override bool IsCheckable
	{
        // A checkable command shows a toggled state in the toolbar.
        get { return true; }
	}
}
