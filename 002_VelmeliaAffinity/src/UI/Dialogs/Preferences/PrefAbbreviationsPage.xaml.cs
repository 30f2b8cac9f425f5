/*
 * Abbreviations preferences page: it builds an AbbreviationsPreferencesDataSource over the running
 * application, makes it the binding context for the XAML, and asks that data source whether a
 * restart is needed.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    /// <summary>
    /// Interaction logic for PrefAbbreviationsPage.xaml
    /// </summary>
    public partial class PrefAbbreviationsPage : PreferencesPage
    {
        public AbbreviationsPreferencesDataSource DataSource;

        public PrefAbbreviationsPage()
        {
            InitializeComponent();
            DataSource = new AbbreviationsPreferencesDataSource(Application.Current);
            // The XAML bindings resolve against this data source.
            DataContext = DataSource;
        }

        public override bool RequiresRestart()
        {
            return DataSource.RequiresRestart();
        }
    }
}
