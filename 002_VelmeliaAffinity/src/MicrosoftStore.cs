/*
 * Wraps the Windows.Services.Store API for the running Affinity product. MicrosoftStoreId maps the
 * product that Application.Current reports to its standard and universal add-on store IDs.
 * MicrosoftStore holds one StoreContext, created in the constructor, and routes every query
 * through it: customer ID, add-on licences, add-on prices, purchase requests and rate-and-review
 * requests. SetWindow binds that context to a WPF window handle, which desktop apps need before
 * Store dialogs such as purchase or review can have an owner. Failures are written to Logger and
 * turned into null dictionaries or result structs carrying the exception message, so exceptions do
 * not reach callers.
 */
using Velmelia.Interop.Persona;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Services.Store;
using WinRT;
using Velmelia.Affinity.Resources;

namespace Velmelia.Affinity
{
    class MicrosoftStoreId
    {
        /// <summary>
        /// Picks the standard add-on ID by product, so PhotoAndDesign yields Photo2AddOnLicence.
        /// Any product outside the three listed cases gets an empty string.
        /// </summary>
        public static string ApplicationLicenceForCurrentApp
        {
            get
            {
				switch (Application.Current.GetProductID())
				{
                    case Application.ProductID.VectorDesigner: return Designer2AddOnLicence;
					case Application.ProductID.PhotoAndDesign: return Photo2AddOnLicence;
					case Application.ProductID.Publisher:	   return Publisher2AddOnLicence;
					default: return string.Empty;
				}
            }
        }

        /// <summary>
        /// Uses the same product switch as ApplicationLicenceForCurrentApp but returns the
        /// universal licence ID. RequestPurchase compares against this value to decide whether to
        /// set a display name on the purchase.
        /// </summary>
        public static string UniversalLicenceForCurrentApp
        {
			get
			{
                switch (Application.Current.GetProductID())
                {
                    case Application.ProductID.VectorDesigner: return Designer2AddOnUniversalLicence;
                    case Application.ProductID.PhotoAndDesign: return Photo2AddOnUniversalLicence;
                    case Application.ProductID.Publisher: return Publisher2AddOnUniversalLicence;
                    default: return string.Empty;
                }
            }
        }

		/// <summary>
		/// Checks against all three universal IDs, whatever product is running, so Photo's
		/// universal ID counts as universal even inside Publisher. Standard add-on IDs give false.
		/// </summary>
		public static bool IsUniversalLicence(string productID)
        {
            return (productID == Designer2AddOnUniversalLicence || productID == Photo2AddOnUniversalLicence || productID == Publisher2AddOnUniversalLicence);
		}

        // ADD-ON STORE IDS
        // Microsoft store IDs (12 characters, as shown on the 'Product Identities' page).
        // Add-on store IDs can also be read on the local machine via StoreLicense.SkuStoreId/StoreProduct.StoreId.

        // Velmelia Affinity Vector Designer 2 Add-On Licence
        private static string Designer2AddOnLicence = "<DESIGNER_ADDON_STORE_ID>";
        // Velmelia Affinity Vector Designer 2 Universal Licence
        private static string Designer2AddOnUniversalLicence = "<DESIGNER_UNIVERSAL_STORE_ID>";

        // Velmelia Affinity Photo 2 Add-On Licence
        private static string Photo2AddOnLicence = "<PHOTO_ADDON_STORE_ID>";
        // Velmelia Affinity Photo 2 Universal Licence
        private static string Photo2AddOnUniversalLicence = "<PHOTO_UNIVERSAL_STORE_ID>";

        // Velmelia Affinity Publisher 2 Add-On Licence
        private static string Publisher2AddOnLicence = "<PUBLISHER_ADDON_STORE_ID>";
        // Velmelia Affinity Publisher 2 Universal Licence
        private static string Publisher2AddOnUniversalLicence = "<PUBLISHER_UNIVERSAL_STORE_ID>";
    }

	/// <summary>
	/// Customer ID source backed by the Microsoft Store. All async calls share the single
	/// m_context, so a window bound through SetWindow applies to every later request.
	/// </summary>
	class MicrosoftStore : MicrosoftStoreCustomerIDSource
    {
        /// <summary>
        /// Default StoreContext for the current user, taken once in the constructor. SetWindow
        /// initializes this same object with an owner handle.
        /// </summary>
        StoreContext m_context;
        /// <summary>
        /// Assigned only after Initialize succeeds, so it keeps the last window that was bound
        /// successfully.
        /// </summary>
        System.Windows.Window m_window;

        /// <summary>
        /// COM interface that WinRT objects such as StoreContext expose so they can accept an owner
        /// window handle. It is declared locally so that As can cast the context to it.
        /// </summary>
        [ComImport]
        [Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1")]
        [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        public interface IInitializeWithWindow
        {
            void Initialize(IntPtr hwnd);
        }

        /// <summary>
        /// Gives log text for purchase statuses. Values outside the five listed cases are logged as
        /// "(Unknown)".
        /// </summary>
        private static string ToString(StorePurchaseStatus status)
        {
            switch (status)
            {
                case StorePurchaseStatus.Succeeded: return "Succeeded";
                case StorePurchaseStatus.AlreadyPurchased: return "AlreadyPurchased";
                case StorePurchaseStatus.NotPurchased: return "NotPurchased";
                case StorePurchaseStatus.NetworkError: return "NetworkError";
                case StorePurchaseStatus.ServerError: return "ServerError";
                default: return "(Unknown)";
            }
        }

        /// <summary>
        /// Gives log text for rate-and-review statuses, with the same "(Unknown)" fallback for
        /// unlisted values.
        /// </summary>
        private static string ToString(StoreRateAndReviewStatus status)
        {
            switch (status)
            {
                case StoreRateAndReviewStatus.Succeeded: return "Succeeded";
                case StoreRateAndReviewStatus.CanceledByUser: return "CanceledByUser";
                case StoreRateAndReviewStatus.Error: return "Error";
                case StoreRateAndReviewStatus.NetworkError: return "NetworkError";
                default: return "(Unknown)";
            }
        }

        public MicrosoftStore()
        {
            this.m_context = StoreContext.GetDefault();
        }

        /// <summary>
        /// A null window returns false without touching the context. Otherwise it reads the
        /// window's Win32 handle, casts the context to IInitializeWithWindow and passes the handle.
        /// Any exception is logged and gives false, leaving m_window as it was.
        /// </summary>
        public bool SetWindow(System.Windows.Window window)
        {
            if (window == null)
            {
                return false;
            }

            try
            {
                // WindowInteropHelper.Handle is IntPtr.Zero until the window's native window
                // exists.
                IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(window).Handle;

                IInitializeWithWindow result = this.m_context.As<IInitializeWithWindow>();
                result.Initialize(hwnd);
                this.m_window = window;

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLine("Error: Store context failed to set window!");
                Logger.WriteLine($"       {ex.Message}");
            }

            return false;
        }

        /// <summary>
        /// Passes accessToken as the service ticket and affinityID as the publisher user ID. On
        /// failure customerID keeps its default and errorMessage holds the exception text, so the
        /// result is always returned.
        /// </summary>
        public async override Task<GetCustomerIDResult> GetCustomerID(string accessToken, string affinityID)
        {
            GetCustomerIDResult result = new GetCustomerIDResult();

            try
            {
                Logger.WriteLine("Getting customer ID for Microsoft Store");
                result.customerID = await this.m_context.GetCustomerCollectionsIdAsync(accessToken, affinityID);
                Logger.WriteLine($"  Customer ID: {result.customerID}");
            }
            catch (Exception ex)
            {
                Logger.WriteLine("Error: Failed to get the customer ID!");
                Logger.WriteLine($"       {ex.Message}");
                result.errorMessage = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// This source always reports an empty debug customer ID.
        /// </summary>
        public override string GetDebugCustomerID()
        {
            return "";
        }

        /// <summary>
        /// Delegates to MicrosoftStoreId, so only the three universal IDs count as universal
        /// purchases.
        /// </summary>
        public override bool AppStorePurchaseIsUniversal(string productID)
        {
            return MicrosoftStoreId.IsUniversalLicence(productID);
        }

        /// <summary>
        /// Reads the app licence and keeps each add-on licence whose store ID appears in
        /// addOnStoreIds, keyed by the requested ID. Owning no matching add-ons gives an empty
        /// dictionary, and any exception gives null.
        /// </summary>
        public async Task<IReadOnlyDictionary<string, StoreLicense>> GetAddOnLicencesForCurrentApp(string[] addOnStoreIds)
        {
            try
            {
                Logger.WriteLine($"Querying add-on licences for Microsoft Store: {string.Join(", ", addOnStoreIds)}");

                StoreAppLicense license = await this.m_context.GetAppLicenseAsync();
                var availableLicences = license.AddOnLicenses;
                var result = new Dictionary<string, StoreLicense>();

                Logger.WriteLine($"  Licence query found {availableLicences.Count} licenced add-ons for current app");

                foreach (var value in availableLicences)
                {
                    var addOnLicence = value.Value;
                    // SkuStoreId is the product store ID followed by a SKU suffix, so a
                    // 17-character SkuStoreId is cut to its first 12 characters before comparison.
                    // A SkuStoreId shorter than 12 characters throws here, and the catch turns the
                    // whole query into null.
                    var storeID = value.Value.SkuStoreId.Substring(0, 12);
                    Logger.WriteLine($"    Key: {value.Key}");
                    Logger.WriteLine($"    SkuStoreId: {value.Value.SkuStoreId}");
                    Logger.WriteLine($"    StoreId: {storeID}");
                    Logger.WriteLine($"    ProductId: {value.Value.InAppOfferToken}");
                    Logger.WriteLine($"    IsActive: {(value.Value.IsActive ? "Yes" : "No")}");

                    // Scans the requested IDs in order and stops at the first equal one. If two
                    // licences share the same 12-character prefix, the second Add throws on the
                    // existing key and the method returns null.
                    bool found = false;
                    foreach (var addOnStoreID in addOnStoreIds)
                    {
                        if (storeID == addOnStoreID)
                        {
                            found = true;
                            Logger.WriteLine($"    QueryMatch: {addOnStoreID}");
                            result.Add(addOnStoreID, addOnLicence);
                            break;
                        }
                    }

                    if (!found)
                    {
                        Logger.WriteLine("    QueryMatch: <none>");
                    }
                }

                // Diagnostic only: licences exist but none matched a requested ID. The empty
                // dictionary is still returned.
                if ((availableLicences.Count > 0) && (result.Count == 0))
                {
                    Logger.WriteLine("  Error: Licence query did not find any matching store IDs!");
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteLine($"Error: Failed to query licence information for add-ons {string.Join(", ", addOnStoreIds)}!");
                Logger.WriteLine($"       {ex.Message}");
            }

            return null;
        }

        /// <summary>
        /// Queries Durable add-ons with the given IDs and returns a map from each matching
        /// requested ID to its StorePrice. Any failure, including a Store-reported error, gives
        /// null.
        /// </summary>
        public async Task<IReadOnlyDictionary<string, StorePrice>> GetAddOnPricesForCurrentApp(string[] addOnStoreIds)
        {
            try
            {
                Logger.WriteLine($"Querying add-on prices for Microsoft Store: {string.Join(", ", addOnStoreIds)}");

                StoreProductOptions storeProductOptions = new StoreProductOptions();

                // Limits the query to products that offer the Purchase action.
                storeProductOptions.ActionFilters.Add("Purchase");

                StoreProductQueryResult result = await this.m_context.GetStoreProductsAsync(new[] { "Durable" }, addOnStoreIds, storeProductOptions);

                // The Store reports query failure through ExtendedError instead of throwing.
                // Rethrowing it routes the failure into the catch, so the caller gets null rather
                // than a partial dictionary.
                if (result.ExtendedError != null)
                {
                    throw result.ExtendedError;
                }

                var availableAddOns = result.Products;
                var addOnPrices = new Dictionary<string, StorePrice>();

                Logger.WriteLine($"  Price query found {availableAddOns.Count} add-ons for current app");

                foreach (var value in availableAddOns)
                {
                    Logger.WriteLine($"    Key: {value.Key}");
                    Logger.WriteLine($"    Title: {value.Value.Title}");
                    Logger.WriteLine($"    StoreId: {value.Value.StoreId}");
                    Logger.WriteLine($"    ProductId: {value.Value.InAppOfferToken}");
                    Logger.WriteLine($"    Price: {value.Value.Price.FormattedPrice}");
                    Logger.WriteLine($"    SKUs: {value.Value.Skus.Count}");
                    foreach (var iap in value.Value.Skus)
                    {
                        Logger.WriteLine($"      Title: {iap.Title}");
                        Logger.WriteLine($"      StoreId: {iap.StoreId}");
                    }

                    bool found = false;
                    foreach (var addOnFullfilmentID in addOnStoreIds)
                    {
                        // Compares the full StoreId here, with no prefix cut as in the licence
                        // query, because products carry product-level store IDs.
                        if (value.Value.StoreId == addOnFullfilmentID)
                        {
                            found = true;
                            Logger.WriteLine($"    QueryMatch: {addOnFullfilmentID}");
                            addOnPrices.Add(addOnFullfilmentID, value.Value.Price);
                            break;
                        }
                    }

                    if (!found)
                    {
                        Logger.WriteLine("    QueryMatch: <none>");
                    }
                }

                return addOnPrices;
            }
            catch (Exception ex)
            {
                Logger.WriteLine($"Error: Failed to query price information for add-ons {string.Join(", ", addOnStoreIds)}!");
                Logger.WriteLine($"       {ex.Message}");
            }

            return null;
        }

        /// <summary>
        /// Opens the Store purchase flow for storeId. On success it returns the status with a null
        /// errorMessage. Exceptions and ExtendedError both return a null status with the exception
        /// message.
        /// </summary>
        public async Task <RequestPurchaseResult> RequestPurchase(string storeId)
        {
            try
            {
                Logger.WriteLine($"Requesting purchase for Microsoft Store: {storeId}");

                StorePurchaseProperties purchaseProperties = new StorePurchaseProperties();

                // Only the current product's universal ID gets the display name from StringTable.
                // Standard add-on IDs are requested without a name.
                if (storeId == MicrosoftStoreId.UniversalLicenceForCurrentApp)
                {
                    purchaseProperties.Name = StringTable.AffinityUniversalLicence;
                }

                var result = await this.m_context.RequestPurchaseAsync(storeId, purchaseProperties);

                if (result.ExtendedError != null)
                {
                    throw result.ExtendedError;
                }

                StorePurchaseStatus status = result.Status;
                Logger.WriteLine($"  Purchase status for {storeId}: {ToString(status)}");

                return new RequestPurchaseResult
                {
                    status = status,
                    errorMessage = null
                };
            }
            catch (Exception ex)
            {
                Logger.WriteLine($"Error: Failed to request a purchase for storeId {storeId}!");
                Logger.WriteLine($"       {ex.Message}");

                return new RequestPurchaseResult
                {
                    status = null,
                    errorMessage = ex.Message
                };
            }
        }

        /// <summary>
        /// storeId appears only in log lines; the request always rates the current app. Failures
        /// return a null status with the exception message.
        /// </summary>
        public async Task<RequestAndReviewResult> RequestReview(string storeId)
        {
            try
            {
                Logger.WriteLine($"Requesting review for Microsoft Store: {storeId}");

                StoreRateAndReviewResult result = await this.m_context.RequestRateAndReviewAppAsync();
                Logger.WriteLine($"  Request Rate and Review status for {storeId}: {ToString(result.Status)}");

                return new RequestAndReviewResult
                {
                    status = result.Status,
                    errorMessage = null
                };
            }
            catch (Exception ex)
            {
                Logger.WriteLine($"Error: Failed to request a Rate and Review for storeId {storeId}!");
                Logger.WriteLine($"       {ex.Message}");

                return new RequestAndReviewResult
                {
                    status = null,
                    errorMessage = ex.Message
                };
            }
        }

        /// <summary>
        /// status.HasValue separates success from failure: success sets status with a null
        /// errorMessage, failure leaves status null and sets errorMessage.
        /// </summary>
        public struct RequestPurchaseResult
        {
            public Nullable<StorePurchaseStatus> status;
            public string errorMessage;
        }

        /// <summary>
        /// Same shape as RequestPurchaseResult, for rate-and-review requests.
        /// </summary>
        public struct RequestAndReviewResult
        {
            public Nullable<StoreRateAndReviewStatus> status;
            public string errorMessage;
        }
    }
}
