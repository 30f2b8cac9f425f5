using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the table format studio page, over a TableFormatPageDataSource.
	/// </summary>
	public partial class TableFormatPage : Border
	{
		public TableFormatPage()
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
				DataSource = new TableFormatPageDataSource();
			}
			else if (DataSource != null)
			{
				DataSource.Dispose();
				DataSource = null;
			}
		}

		private TableFormatPageDataSource DataSource
		{
			get { return (TableFormatPageDataSource)DataContext; }
			set { DataContext = value; }
		}
	}
}
