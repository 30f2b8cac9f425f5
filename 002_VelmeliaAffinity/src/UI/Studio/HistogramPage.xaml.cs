using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the histogram studio page, over a HistogramPageDataSource.
	/// </summary>
	public partial class HistogramPage : Border
	{
		public HistogramPage()
		{
			InitializeComponent();

			IsVisibleChanged += Page_IsVisibleChanged;
		}

		private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// As on the 32-bit preview page: the data source is made when the page is shown, and
			// disposed and cleared when it is hidden.
			if (IsVisible)
			{
				DataSource = new HistogramPageDataSource();
			}
			else if (DataSource != null)
			{
				DataSource.Dispose();
				DataSource = null;
			}
		}

		private HistogramPageDataSource DataSource
		{
			get { return (HistogramPageDataSource)DataContext; }
			set { DataContext = value; }
		}
	}
}
