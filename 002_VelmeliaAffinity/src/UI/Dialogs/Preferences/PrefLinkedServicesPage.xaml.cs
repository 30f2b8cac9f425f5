/*
 * Linked services preferences page. It creates its data source and sets it as DataContext before
 * InitializeComponent loads the XAML. It adds the three Dropbox strings to Words, and it reports a
 * restart when the data source asks for one.
 */
using Velmelia.Interop.Persona.Data;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    /// <summary>
    /// Interaction logic for PrefLinkedServicesPage.xaml
    /// </summary>
    public partial class PrefLinkedServicesPage : PreferencesPage
    {
        private LinkedServicesPreferencesDataSource DataSource;
        public PrefLinkedServicesPage()
        {
            DataSource = new LinkedServicesPreferencesDataSource(Application.Current);
            DataContext = DataSource;
            InitializeComponent();

            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_Dropbox);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_DropboxLinkButton);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_DropboxUnlinkButton);
        }

        public override bool RequiresRestart()
        {
            return DataSource.RequiresRestart();
        }
    }
}
