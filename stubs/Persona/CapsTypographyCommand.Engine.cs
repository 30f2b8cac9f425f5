// Stands in for the native engine: the half of the caps typography commands that has the engine
// turn all caps or small caps on or off for the selected text, from the state the button showed
// (null leaves that setting as it is). The engine is not here: no text is selected, so nothing
// changes.

namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class CapsTypographyCommand
	{
		protected void ToggleCommandFromCapsState(bool? allCaps, bool? smallCaps)
		{
		}
	}
}
