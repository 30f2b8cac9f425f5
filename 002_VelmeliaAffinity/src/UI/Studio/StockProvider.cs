/*
 * Defines the data used by stock-image search. The DataContract classes are filled from JSON
 * responses, matching each field to the key named in its DataMember attribute. LoadedEventArgs
 * reports how a load ended, and StockImage is the item handed to the UI for each result.
 * TestProvider is a StockProvider subclass that serves 64 placeholder images and never builds a
 * request or reads a response.
 */
using Velmelia.Affinity;
using Velmelia.Affinity.UI.Studio;
using System;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Outcome of one load. TestProvider sets only Canceled, so Response and Error stay null for
	/// it.
	/// </summary>
	public class LoadedEventArgs: EventArgs
	{
		public bool Canceled { get; set; }
		public object Response { get; set; }
        public Exception Error { get; set; }
	}

	[DataContract]
	public class PexelsResponse
	{
		/// <summary>
		/// JSON keys are matched by DataMember Name, not by the C# field name, so renaming a field
		/// is harmless but changing Name stops that value from being filled.
		/// </summary>
		[DataMember(Name =  "total_results")]
		public int TotalResults;
        [DataMember(Name = "photos")]
        public PexelsImage[] Photos;
	}

    [DataContract]
    public class PexelsImage
    {
        [DataMember(Name = "id")]
        public string Id;
        [DataMember(Name = "width")]
        public int Width;
        [DataMember(Name = "height")]
        public int Height;
        [DataMember(Name = "url")]
        public string Url;
        [DataMember(Name = "photographer")]
        public string Photogrpaher;
        [DataMember(Name = "src")]
        public PexelsSrc Src;
    }

    /// <summary>
    /// Each field holds a URL for one rendition of the same photo, read from the response's src
    /// object.
    /// </summary>
    [DataContract]
    public class PexelsSrc
    {
        [DataMember(Name = "original")]
        public string Original;
        [DataMember(Name = "large")]
        public string Large;
        [DataMember(Name = "large2x")]
        public string Large2x;
        [DataMember(Name = "medium")]
        public string Medium;
        [DataMember(Name = "small")]
        public string Small;
        [DataMember(Name = "portrait")]
        public string Portrait;
        [DataMember(Name = "landscape")]
        public string Landscape;
        [DataMember(Name = "tiny")]
        public string Tiny;
    }

    [DataContract]
    public class PixabayResponse
    {
        [DataMember(Name = "total")]
        public int Total;
        [DataMember(Name = "hits")]
        public PixabayImage[] Hits;
    }

    [DataContract]
    public class PixabayImage
    {
        /// <summary>
        /// Declared as int, unlike PexelsImage.Id, which is a string.
        /// </summary>
        [DataMember(Name = "id")]
        public int Id;
        [DataMember(Name = "previewURL")]
        public string PreviewUrl;
        [DataMember(Name = "user")]
        public string User;
        [DataMember(Name = "pageURL")]
        public string PageUrl;
        [DataMember(Name = "imageURL")]
        public string ImageUrl;
        [DataMember(Name = "vectorURL")]
        public string VectorUrl;
        [DataMember(Name = "imageWidth")]
        public int ImageWidth;
        [DataMember(Name = "imageHeight")]
        public int ImageHeight;
        [DataMember(Name = "userImageURL")]
        public string UserImageURL;
    }

	/// <summary>
	/// Offline provider with a fixed result set, whatever the query.
	/// </summary>
	public class TestProvider : StockProvider
	{
		public override string Description
		{
			get
			{
				return "Test";
			}
		}

        public override string DisclaimerUrl
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Ignores start, count and query and calls OnLoaded at once with Canceled false, so any
        /// handling it triggers runs before Load returns.
        /// </summary>
        public override void Load(int start, int count, String query)
		{
			LoadedEventArgs e = new LoadedEventArgs();
			e.Canceled = false;
			OnLoaded(this, e );
		}

		/// <summary>
		/// Same fixed 64 as GetResponseCount. GetImage accepts any index, so these counts alone
		/// bound what callers request.
		/// </summary>
		public override int GetTotalCount()
		{
			return 64;
		}

		public override StockImage GetImage(int index)
		{
			// Builds a fresh placeholder on every call. Id is the index as text (index 5 gives
			// "5"), and the thumbnail is Application.Current.Icon at a fixed 150 by 150.
			return new StockImage()
			{
				Id = index.ToString(),
				Description = "Test Image Description",
				LargeThumb = Application.Current.Icon,
				LargeThumbWidth = 150,
				LargeThumbHeight = 150,
				PreviewUrl = "",
				PurchaseUrl = ""
			};
		}

        /// <summary>
        /// TestProvider never builds URLs or deserializes responses, so this method and
        /// GetResponseType must not be called on it.
        /// </summary>
        public override String GetStockUrl(int offset, int count, String terms)
        {
            throw new NotSupportedException();
        }

        public override int GetResponseCount()
        {
            return 64;
        }

        public override Type GetResponseType()
        {
            throw new NotSupportedException();
        }
    }

	/// <summary>
	/// Plain mutable item for one result. It raises no change notifications, so setting a property
	/// after binding won't update the UI.
	/// </summary>
	public class StockImage
	{
		public String Id { get; set; }
        public String Description { get; set; }
		public ImageSource LargeThumb { get; set; }
        public int LargeThumbWidth { get; set; }
        public int LargeThumbHeight { get; set; }
		public String PreviewUrl { get; set; }
		public String PurchaseUrl { get; set; }

        public String Name { get; set; }
        public String UserName { get; set; }

        public String PortfolioUrl { get; set; }
        public String ProfileUrl { get; set; }

        public String UserProfile { get; set; }
        public String UserDescription { get; set; }
    }
}
