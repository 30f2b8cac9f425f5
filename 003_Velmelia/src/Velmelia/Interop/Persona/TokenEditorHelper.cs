/*
 * Declares TokenEditorHelper with no fields or methods, so instances carry no state and offer only
 * the default constructor.
 */
namespace Velmelia.Interop.Persona
{
	using Windows = System.Windows;
	using Controls = System.Windows.Controls;
	using Media = System.Windows.Media;
	using Input = System.Windows.Input;
	using ObjectModel = System.Collections.ObjectModel;
	using TextFormatting = System.Windows.Media.TextFormatting;
	using Documents = System.Windows.Documents;
	using Velmelia.Interop.Persona.Data;

	public class TokenEditorHelper
	{
	}
}
