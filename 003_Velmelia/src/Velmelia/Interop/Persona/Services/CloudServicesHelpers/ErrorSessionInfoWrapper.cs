namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// Holds the user name and the session token associated with an error.
	/// </summary>
	public class ErrorSessionInfoWrapper
	{
		/// <summary>
		/// Nothing shown assigns these fields, so both getters return null.
		/// </summary>
		private string m_username;
		private string m_sessionToken;

		public string Username
		{
			get { return m_username; }
		}

		public string SessionToken
		{
			get { return m_sessionToken; }
		}

	}
}
