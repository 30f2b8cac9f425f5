/*
 * Declares an abstract class whose only member is an empty public constructor calling object's
 * constructor.
 */
namespace Velmelia.Interop.Persona.Data.Home
{
	public abstract class HomeScreenStrings
	{
		public HomeScreenStrings() : 
			base()
		{
			
		}
	}
}
