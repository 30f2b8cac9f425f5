using System;

namespace vs
{
	/// <summary>
	/// Thrown when a metadata tree is malformed.
	/// </summary>
	public class BadMetadataTreeException : Exception
	{
		/// <summary>
		/// This constructor takes no arguments, so the exception carries no message or inner
		/// exception.
		/// </summary>
		public BadMetadataTreeException()
		{
		}
	}
}
