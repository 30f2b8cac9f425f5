using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the table format studio page, over a TableFormatPageDataSource; its menu makes,
	/// saves and imports formats.
	/// </summary>
	public partial class TableFormatPage : Border, Velmelia.Windows.UI.Studio.Controls.IStudioContextMenu
	{
		public TableFormatPage()
		{
			InitializeComponent();

			DataSource = new TableFormatPageDataSource();
			IsVisibleChanged += Page_IsVisibleChanged;
		}

		/// <summary>
		/// The data source follows the document's formats and the selection only while the page is
		/// shown, and loads the formats when it is.
		/// </summary>
		private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			DataSource.SetVisible(IsVisible);
		}

		public ContextMenu GetContextMenu()
		{
			return (ContextMenu)Resources["ContextMenu"];
		}

		private TableFormatPageDataSource DataSource
		{
			get { return (TableFormatPageDataSource)DataContext; }
			set { DataContext = value; }
		}
	}
}
