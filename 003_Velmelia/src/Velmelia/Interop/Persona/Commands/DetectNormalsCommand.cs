/*
 * View command whose menu icon is "crown_pro" when Commercial.IsEnabled, otherwise "crown".
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class DetectNormalsCommand : ViewCommand
	{
		public override string MenuIconName => Commercial.IsEnabled ? "crown_pro" : "crown";
	}
}
