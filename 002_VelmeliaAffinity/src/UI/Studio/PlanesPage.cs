/*
 * Builds a PlanesPageDataSource as the page's data context and keeps its notifications attached
 * only while the page is visible, detaching them whenever it is hidden.
 */
using System.Windows;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Studio
{
	public partial class PlanesPage
	{
		/// <summary>
		/// for Designer
		/// </summary>
		public PlanesPageDataSource DataSource { get => (PlanesPageDataSource)DataContext; private set => DataContext = value; }

		public PlanesPage()
		{
			InitializeComponent();
			// The cast throws if the running application does not implement IServiceProvider.
			DataSource = new PlanesPageDataSource((IServiceProvider)Application.Current);
			IsVisibleChanged += PlanesPage_IsVisibleChanged;
		}

		private void PlanesPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				DataSource.AttachNotifications();
			}
			else
			{
				DataSource.DetachNotifications();
			}
		}
	}
}
