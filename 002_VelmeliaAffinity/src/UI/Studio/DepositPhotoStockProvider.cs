/*
 * Adapts the Depositphotos search service to the StockProvider base: it builds the search URL,
 * names DepositResponse as the reply type, and reads the stored lastResponse to report the total
 * count and to turn one result into a StockImage. GetImage and GetTotalCount cast lastResponse to
 * DepositResponse, so they rely on it holding that type.
 */
using System;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;
using System.Windows.Media.Imaging;
using System.Windows;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Provider to support Depositphotos api
	/// </summary>
	public class DepositPhotoStockProvider : StockProvider
	{
        public override string Description
		{
            get { return StringTable.StockPageProviderDepositPhoto; }
        }

		public override string GetStockUrl(int start, int count, string query)
		{
			string destination = string.Format("http://api.depositphotos.com/?dp_apikey={0}&dp_command=search&dp_search_query={1}", StockAuthentication.GetDepositPhotoClientId(), query);
			return destination;
		}

        public override StockImage GetImage(int index)
        {
			if (lastResponse != null)
			{
				DepositResponse res = (DepositResponse)lastResponse;
				// index must lie within Result, or the array access throws.
				DepositImage img = res.Result[index];
				BitmapImage previewImage = new BitmapImage();

				Int32Rect clip = new Int32Rect(0, 0, 10, 10);

				// DelayCreation postpones creating the image until it is first needed, and
				// PreservePixelFormat keeps the source's pixel format.
				previewImage.CreateOptions = BitmapCreateOptions.PreservePixelFormat | BitmapCreateOptions.DelayCreation;
				previewImage.CacheOption = BitmapCacheOption.Default;

				previewImage.BeginInit();
				// Thumbnail must be an absolute URI, or the Uri constructor throws before EndInit.
				previewImage.UriSource = new Uri(img.Thumbnail, UriKind.Absolute);
				previewImage.EndInit();

				return new StockImage
				{
					Id = img.Id,
					Description = img.Description,

					LargeThumb = previewImage,
					LargeThumbWidth = img.Width,
					LargeThumbHeight = img.Height,

					PreviewUrl = img.UrlBig,
					PurchaseUrl = img.ItemUrl
				};
			}
			return null;
		}

		public override int GetTotalCount()
        {
			if (lastResponse != null)
			{
				DepositResponse res = (DepositResponse)lastResponse;
				return res.Count;
			}
			// With no stored response yet, the total is reported as zero.
			return 0;
        }

        public override Type GetResponseType()
        {
			return (typeof(DepositResponse));
        }
    }
}
