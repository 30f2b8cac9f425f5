namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// Error Codes for the cloud API.
	/// </summary>
	public class ApiErrorCodes
	{
	}
}
