/*
 * Style-settings item that adds nothing beyond passing its text to the base.
 */
namespace Velmelia.Interop.Persona.Data
{
	public class ReflectedStyleSettings : TextReflectedItem
	{
		public ReflectedStyleSettings(string text) : base(text)
		{
		}
	}
}
