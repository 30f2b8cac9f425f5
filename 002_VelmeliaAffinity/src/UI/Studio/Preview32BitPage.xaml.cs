/*
 * Creates a new Preview32BitPageDataSource as the DataContext each time the page becomes visible,
 * then disposes and clears it when the page is hidden. The source therefore exists only while the
 * page is shown.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Interaction logic for Preview32BitPage.xaml
	/// </summary>
	public partial class Preview32BitPage : Border
	{
		public Preview32BitPage()
		{
			InitializeComponent();

			IsVisibleChanged += Page_IsVisibleChanged;
		}

		private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				DataSource = new Preview32BitPageDataSource();
			}
			else
			{
				DataSource.Dispose();
				DataSource = null;
			}
        }

		private Preview32BitPageDataSource DataSource
		{
			get { return (Preview32BitPageDataSource)DataContext; }
			set
			{
				DataContext = value;
			}
		}
	}
}
