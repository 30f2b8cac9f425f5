using System;
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// A source of stock images for the stock page; the page picks a splash template by the
    /// provider's class name.
    /// </summary>
    public interface IStockProvider
    {
    }

    /// <summary>
    /// Base of the stock image providers. Load asks the provider's web service for a page of
    /// results (GetStockUrl), reads the JSON answer into the provider's response type
    /// (GetResponseType), keeps it for GetImage and GetTotalCount, and raises Loaded with it.
    /// </summary>
    public abstract class StockProvider : IStockProvider
    {
        private static readonly HttpClient s_client = new HttpClient();

        /// <summary>
        /// The answer of the last load that succeeded, of the type GetResponseType gives; null
        /// before the first.
        /// </summary>
        protected object lastResponse;

        /// <summary>
        /// Raised when a load has finished, failed or was cancelled by a newer load.
        /// </summary>
        public event StockEventHandler Loaded;

        /// <summary>
        /// The provider's name as the stock page shows it.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// The page of the provider's terms; empty when it has none.
        /// </summary>
        public virtual string DisclaimerUrl
        {
            get { return string.Empty; }
        }

        public abstract string GetStockUrl(int start, int count, string query);

        public abstract Type GetResponseType();

        public abstract int GetTotalCount();

        public abstract StockImage GetImage(int index);

        /// <summary>
        /// The number of images one load brings; unless a provider pages its results, every
        /// result comes in one load.
        /// </summary>
        public virtual int GetResponseCount()
        {
            return GetTotalCount();
        }

        private int m_loadNumber;

        /// <summary>
        /// Starts loading the results for the query. Loaded is raised on the thread that called,
        /// once the answer has come; a load started later cancels this one, which then reports
        /// Canceled and keeps the earlier answer.
        /// </summary>
        public virtual async void Load(int start, int count, string query)
        {
            int loadNumber = ++m_loadNumber;
            LoadedEventArgs e = new LoadedEventArgs();
            try
            {
                string url = GetStockUrl(start, count, query);
                byte[] body = await s_client.GetByteArrayAsync(url);
                object response = await Task.Run(() =>
                {
                    using (MemoryStream stream = new MemoryStream(body))
                    {
                        return new DataContractJsonSerializer(GetResponseType()).ReadObject(stream);
                    }
                });

                if (loadNumber != m_loadNumber)
                {
                    e.Canceled = true;
                }
                else
                {
                    lastResponse = response;
                    e.Response = response;
                }
            }
            catch (Exception ex)
            {
                e.Canceled = loadNumber != m_loadNumber;
                e.Error = ex;
            }
            OnLoaded(this, e);
        }

        protected void OnLoaded(object sender, LoadedEventArgs e)
        {
            Loaded?.Invoke(sender, e);
        }
    }
}
