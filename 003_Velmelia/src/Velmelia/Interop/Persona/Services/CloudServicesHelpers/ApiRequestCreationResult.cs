using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// Contains the result of an attempt to create a web request to the cloud portal API.
	/// </summary>
	public struct ApiRequestCreationResult
	{
		/// <summary>
		/// Null means no error; the struct's default value therefore reports a request in progress.
		/// </summary>
		private ErrorInfoWrapper m_errorInfo;

		/// <summary>
		/// A request that could not be created, for the reason errorInfo gives.
		/// </summary>
		public ApiRequestCreationResult(ErrorInfoWrapper errorInfo)
		{
			m_errorInfo = errorInfo;
		}

		/// <summary>
		/// Gets whether a request has been created.  If this is false, <see cref="ErrorInfo"/> describes the error.
		/// </summary>
		public bool RequestIsInProgress
		{
			// Marshals the bool as a single byte for COM callers rather than the default four-byte
			// form.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_errorInfo == null; }
		}

		/// <summary>
		/// If an error occurs during the request creation, this will contain information relating to the error.
		/// This is only populated when <see cref="RequestIsInProgress"/> is false.
		/// </summary>
		public ErrorInfoWrapper ErrorInfo
		{
			get { return m_errorInfo; }
		}
	}
}
