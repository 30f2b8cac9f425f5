/*
 * Builds a notes page whose view model is created from the running application as service provider
 * and also serves as its data context.
 */
using System.Windows;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Studio
{
	public partial class NotesPage : ReflectedLayoutStudioPage
	{
		public NotesPage()
		{
			InitializeComponent();

			ViewModel = new NotesPageDataSource((IServiceProvider) Application.Current);
			DataContext = ViewModel;
		}
	}
}
