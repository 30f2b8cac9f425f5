/*
 * Preferences page that binds its controls to a cross-reference preferences data source built from
 * the current application, and asks that source whether changes need a restart.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls.Primitives;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    public partial class PrefCrossReferencesPage : PreferencesPage
    {
        CrossReferencesPreferencesDataSource DataSource;
        public PrefCrossReferencesPage()
        {
            InitializeComponent();
            DataSource = new CrossReferencesPreferencesDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            DataContext = DataSource;
        }

        /// <summary>
        /// The answer comes entirely from the data source.
        /// </summary>
        public override bool RequiresRestart() => DataSource.RequiresRestart();
    }
}
