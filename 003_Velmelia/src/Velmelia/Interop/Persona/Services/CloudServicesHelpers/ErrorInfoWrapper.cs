namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// Describes an error of a request to the cloud portal or the web services: its code, the
	/// description shown to the user and the trace id that support can look the request up by.
	/// </summary>
	public class ErrorInfoWrapper
	{
		private readonly string m_code;
		private readonly string m_description;
		private readonly string m_traceId;

		public ErrorInfoWrapper(string code, string description, string traceId)
		{
			m_code = code;
			m_description = description;
			m_traceId = traceId;
		}

		/// <summary>
		/// A copy of the error, for the wrappers that read it from a notification.
		/// </summary>
		protected ErrorInfoWrapper(ErrorInfoWrapper errorInfo)
			: this(errorInfo.Code, errorInfo.Description, errorInfo.TraceId)
		{
		}

		public string Code
		{
			get { return m_code; }
		}

		public string Description
		{
			get { return m_description; }
		}

		/// <summary>
		/// Null when the request never reached a server.
		/// </summary>
		public string TraceId
		{
			get { return m_traceId; }
		}

		/// <summary>
		/// The description, followed by the trace id when there is one.
		/// </summary>
		public string DescriptionWithTraceId
		{
			get
			{
				if (string.IsNullOrEmpty(m_traceId))
				{
					return m_description;
				}
				return string.Format("{0} ({1})", m_description, m_traceId);
			}
		}

		/// <summary>
		/// The description with the code, and the trace id when there is one.
		/// </summary>
		public string DetailedString
		{
			get { return string.Format("{0} [{1}]", DescriptionWithTraceId, m_code); }
		}
	}
}
