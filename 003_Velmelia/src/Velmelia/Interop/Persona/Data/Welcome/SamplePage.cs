namespace Velmelia.Interop.Persona.Data.Welcome
{
	/// <summary>
	/// One sample page of an artist shown on the welcome screen.
	/// </summary>
	public class SamplePage
	{
		public SamplePage()
		{
		}
	}
}
