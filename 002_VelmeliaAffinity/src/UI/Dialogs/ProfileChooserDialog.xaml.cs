/*
 * Shows a colour profile dialog that binds its controls to a profile chooser data source and
 * reports the user's choices back to the caller. One constructor seeds the source with a single
 * profile under the assign title, and the other seeds it with a profile collection under the
 * convert title. After the dialog closes, the getter methods read the chosen profile, format,
 * black point compensation and rendering intent straight from that shared source.
 */
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using System;
using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// ICC colour profile dialog
    /// </summary>
    public partial class ProfileChooserDialog : AffinityDialog
    {
        ProfileChooserDataSource DataSource;

        public ProfileChooserDialog(RasterFormat format, ColourProfile profile, string okText)
        {
            Title    = Velmelia.Affinity.Resources.StringTable.AssignICCProfile_TitleLabel;
            // The running application is cast to the interop service provider, and an explicit
            // cast throws if the application does not implement that interface.
            DataSource = new ProfileChooserDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            // The source is assigned and initialised before InitializeComponent, so the XAML
            // bindings resolve against an already populated source.
            DataContext = DataSource;
            DataSource.InitialiseWithProfile(format, profile);
            DataSource.OKButtonName=okText;
            InitializeComponent();
        }

        public ProfileChooserDialog(RasterFormat format, ColourProfiles profiles, string okText)
        {
            Title    = Velmelia.Affinity.Resources.StringTable.ConvertICCProfile_TitleLabel;
            DataSource = new ProfileChooserDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            DataContext = DataSource;
            DataSource.Initialise(format, profiles);
            DataSource.OKButtonName=okText;
            InitializeComponent();
        }

        public ColourProfile GetCurrentProfile()
        {
            return DataSource.CurrentProfile;
        }

        public RasterFormat GetCurrentFormat()
        {
            // CurrentFormat is read through Value, so it must hold a format when this is called.
            return DataSource.CurrentFormat.Value;
        }

        public bool GetBlackPointCompensation()
        {
            return DataSource.BlackPointCompensation;
        }

        public int GetRenderingIntent()
        {
            return DataSource.RenderingIntent;
        }

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //Same behaviour as pressing OK
            Close(true);
        }
    }
}
