using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Commands
{
	public class SetRasterNodeToolCommand : SetToolCommand
	{
		public override void Execute(object parameter)
		{
			// translate a null param into what the sample colour command expects
			parameter = parameter == null ? ToolType.SelectSampledColour : parameter;

			base.Execute(parameter);
		}
	}
}
