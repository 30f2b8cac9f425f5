namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// Error Codes for the cloud client.
	/// </summary> 
	public class ClientErrorCodes
	{
		
	}
}
