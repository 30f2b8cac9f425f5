/*
 * Data-contract types that a serializer fills from a Depositphotos search reply. Each DataMember
 * Name gives the exact key read, so a field can be renamed without changing the mapping, but
 * changing a Name changes it.
 */
using System.Runtime.Serialization;
using System.Windows;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// class for containing the response data
	/// </summary>
	[DataContract]
	public class DepositResponse
	{
		[DataMember(Name = "count")]
		public int Count;

		/// <summary>
		/// Holds one DepositImage per returned result, while Count is read separately as the total.
		/// </summary>
		[DataMember(Name = "result")]
		public DepositImage[] Result;
	}

	[DataContract]
	public class DepositImage
	{
		[DataMember(Name = "id")]
		public string Id;

		[DataMember(Name = "description")]
		public string Description;

		[DataMember(Name = "width")]
		public int Width;

		[DataMember(Name = "height")]
		public int Height;

		[DataMember(Name = "thumbnail")]
		public string Thumbnail;

		[DataMember(Name = "itemurl")]
		public string ItemUrl;

		[DataMember(Name = "url_big")]
		public string UrlBig;
	}
}
