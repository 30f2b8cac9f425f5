using System.Windows.Controls;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the pages studio page, over a <see cref="Pages.PagesPageViewModel"/>.
	/// </summary>
	public partial class PagesPage : Border
	{
		public static uint UID
		{
			get { return PageIds.PagesPage; }
		}

		public PagesPage()
		{
			InitializeComponent();

			// The running application must implement IServiceProvider, or this cast throws.
			DataContext = new Pages.PagesPageViewModel((IServiceProvider)Application.Current);

			// The view model follows the document only while the page is shown.
			IsVisibleChanged += PagesPage_IsVisibleChanged;
		}

		private void PagesPage_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			((Pages.PagesPageViewModel)DataContext).OnIsVisibleChanged(IsVisible);
		}
	}
}
