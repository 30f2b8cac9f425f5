/*
 * Mirrors the DataContext of the lg element declared in its XAML. It copies that DataContext once
 * at construction and again whenever it changes, and it supplies the page's ContextMenu resource.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Interaction logic for LibraryPage.xaml
	/// </summary>
	public partial class LibraryPage : Border, IStudioContextMenu
	{
		public LibraryPage()
		{
			InitializeComponent();

            DataContext = lg.DataContext;
            lg.DataContextChanged += LibraryView_DataContextChanged;
		}

        private void LibraryView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DataContext = lg.DataContext;
        }

        public ContextMenu GetContextMenu()
		{
			return (ContextMenu)Resources["ContextMenu"];
		}

	}
}
