using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of stock images, found by its identifier in PageIds and shown or hidden by its
    /// toggle command: the stock providers, each with its splash, searched by the query typed in and
    /// listing the images found. Only a licence that may use stock is offered the providers.
    /// </summary>
    public partial class StockPage : Border
    {
        public StockPage()
        {
            InitializeComponent();

            IsVisibleChanged += StockPage_IsVisibleChanged;
        }

        private StockProvider Provider
        {
            get { return providerCombo.SelectedItem as StockProvider; }
        }

        private void StockPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible && providerCombo.ItemsSource == null && InteropLicenceProvider.CanUseStock())
            {
                providerCombo.ItemsSource = new StockProvider[] { new DepositPhotoStockProvider() };
                providerCombo.SelectedIndex = 0;
            }
        }

        private void ProviderCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (StockProvider provider in e.RemovedItems)
            {
                provider.Loaded -= Provider_Loaded;
            }
            foreach (StockProvider provider in e.AddedItems)
            {
                provider.Loaded += Provider_Loaded;
            }
            imageList.ItemsSource = null;
            statusText.Text = null;
        }

        private void QueryBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && Provider != null && InteropLicenceProvider.CanUseStock())
            {
                Provider.Load(0, 0, queryBox.Text);
            }
        }

        /// <summary>
        /// Lists the images of the load that finished; a failed load says the connection failed, and
        /// a load cancelled by a newer one leaves the list to that one.
        /// </summary>
        private void Provider_Loaded(object sender, LoadedEventArgs e)
        {
            if (e.Canceled || sender != Provider)
            {
                return;
            }

            List<StockImage> images = new List<StockImage>();
            if (e.Error == null)
            {
                for (int index = 0; index < Provider.GetResponseCount(); index++)
                {
                    images.Add(Provider.GetImage(index));
                }
            }
            imageList.ItemsSource = images;
            statusText.Text = e.Error != null ? StringTable.StockPage_ConnectionFailed : images.Count == 0 ? StringTable.StockPage_NoResults : null;
        }
    }
}
