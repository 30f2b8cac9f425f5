using System.Runtime.Serialization;
using System.Windows;

namespace Velmelia.Affinity.UI.Studio
{
	#region Shutterstock Classes
	/// <summary>
	/// Class that contains the search response data
	/// </summary>
	[DataContract]
	public class ShutterstockResponse
	{
		/// <summary>
		/// Bound to the JSON key "data"; it stays null when the key is absent, so readers must
		/// check before indexing.
		/// </summary>
		[DataMember(Name = "data")]
		public ShutterstockImage[] Data;

		[DataMember(Name = "page")]
		public int Page;

		[DataMember(Name = "per_page")]
		public int PerPage;

		[DataMember(Name = "total_count")]
		public int TotalCount;

		/// <summary>
		/// Filled by the service in place of the other fields, so page and count values may be zero
		/// when this is set.
		/// </summary>
		[DataMember(Name = "message")]
		public string Message;
	}

	/// <summary>
	/// Class that contains individual image data
	/// </summary>
	[DataContract]
	public class ShutterstockImage
	{
		[DataMember(Name = "id")]
		public string Id;

		[DataMember(Name = "description")]
		public string Description;

		[DataMember(Name = "assets")]
		public ShutterstockImageAssets Assets;
	}

	/// <summary>
	/// Container class for the individual parts of the image
	/// </summary>
	[DataContract]
	public class ShutterstockImageAssets
	{
		/// <summary>
		/// Both assets share one thumbnail shape; either may be null if the response omits that
		/// key.
		/// </summary>
		[DataMember(Name = "large_thumb")]
		public ShutterstockThumbnail LargeThumb;

		[DataMember(Name = "preview")]
		public ShutterstockThumbnail Preview;
	}

	/// <summary>
	/// Preview thumb and preview images are classed the same.
	/// </summary>
	[DataContract]
	public class ShutterstockThumbnail
	{
		[DataMember(Name = "url")]
		public string Url;

		/// <summary>
		/// Pixel sizes as reported by the service, not measured from the downloaded image.
		/// </summary>
		[DataMember(Name = "height")]
		public int Height;

		[DataMember(Name = "width")]
		public int Width;
	}
	#endregion
}
