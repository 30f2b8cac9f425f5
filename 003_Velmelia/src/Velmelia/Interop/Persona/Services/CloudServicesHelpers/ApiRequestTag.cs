using System.Threading;

namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// Tags a request to the cloud portal API so that its completion or failure notification can
	/// be told apart from those of other requests. Make gives a tag no other Make call gives; Empty
	/// gives the tag of no request, which no notification carries.
	/// </summary>
	public struct ApiRequestTag
	{
		private static long s_lastValue;

		private readonly ulong m_value;

		private ApiRequestTag(ulong value)
		{
			m_value = value;
		}

		/// <summary>
		/// The tag's value; 0 for the empty tag.
		/// </summary>
		public ulong Value
		{
			get { return m_value; }
		}

		/// <summary>
		/// A new tag, different from every tag made before it.
		/// </summary>
		public static ApiRequestTag Make()
		{
			return new ApiRequestTag((ulong)Interlocked.Increment(ref s_lastValue));
		}

		/// <summary>
		/// The tag of no request.
		/// </summary>
		public static ApiRequestTag Empty()
		{
			return new ApiRequestTag(0);
		}
	}
}
