/*
 * Shows the UI colours preferences page, bound to a data source built from the running
 * application.
 */
using Velmelia.Interop.Persona.Data;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    public partial class PrefUIColoursPage : PreferencesPage
    {
        public PrefUIColoursPage()
        {
            InitializeComponent();

            DataContext = new UIColoursPreferencesDataSource(Application.Current);
        }
    }
}
