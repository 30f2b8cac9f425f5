/*
 * Declares an abstract partial class; the part shown adds only an empty public constructor.
 */
namespace Velmelia.Interop.Persona
{
	#region CloudStrings...

	public abstract partial class CloudStrings
	{
		public CloudStrings()
		{
		}
	}
	
	#endregion
}
