namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// Error Codes for the cloud API.
	/// </summary>
	public class ApiErrorCodes
	{
		/// <summary>
		/// A sign-in that the account server holds back until the user gives the one-time password
		/// of the second factor.
		/// </summary>
		public const string MfaChallenge = "events:session:begin:failed:mfa-challenge";
	}
}
