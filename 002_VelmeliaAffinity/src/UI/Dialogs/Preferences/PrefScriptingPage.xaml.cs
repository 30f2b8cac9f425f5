/*
 * Shows the scripting preferences page, bound directly to the shared scripting settings object.
 * Opening the page loads those settings as the binding source and adds a tooltip when editing the
 * scripting switch is not allowed. The add and remove buttons change the settings' list of script
 * roots directly, so the changes go through the settings object itself.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using System.Windows;
using System.Windows.Controls;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    /// <summary>
    /// Interaction logic for PrefScriptingPage.xaml
    /// </summary>
    public partial class PrefScriptingPage : PreferencesPage
    {
        private readonly ScriptingSettings m_settings;

        public PrefScriptingPage()
        {
            m_settings = Application.Current.GetService<ISettingsService>().GetSettings<ScriptingSettings>();
            // The DataContext is set before InitializeComponent, so the settings are already the
            // binding source when the XAML bindings are created.
            this.DataContext = m_settings;

            InitializeComponent();

            // When editing the scripting switch is not allowed, the tooltip explains why, and
            // SetShowOnDisabled lets it still appear while the panel is disabled.
            if (!m_settings.CanEditScriptingEnabled)
            {
                EnableScriptingPanel.ToolTip = ScriptingStrings.EnableScriptingDisabledByAdminTooltip;
                ToolTipService.SetShowOnDisabled(EnableScriptingPanel, true);
            }

            // These headings are added to the Words collection inherited from PreferencesPage.
            Words.Add(ScriptingStrings.ScriptingPreferencesPageTitle);
            Words.Add(ScriptingStrings.DefaultPermissionsHeader);
            Words.Add(ScriptingStrings.ScriptFoldersHeader);
        }

        private void AddFolder_Click(object sender, RoutedEventArgs e)
        {
            string folder = Application.Current.GetService<InteropService>().ShowFolderDialog(Window.GetWindow(this), null, ScriptingStrings.SelectScriptFolderTitle, null);
            // A null or empty result, as when the dialog is cancelled, adds nothing.
            if (!string.IsNullOrEmpty(folder))
            {
                m_settings.AddRoot(folder);
            }
        }

        private void RemoveFolder_Click(object sender, RoutedEventArgs e)
        {
            // The "as" cast gives null when nothing is selected, so the click is then ignored.
            string selectedFolder = FoldersList.SelectedItem as string;
            if (selectedFolder != null)
            {
                m_settings.RemoveRoot(selectedFolder);
            }
        }
    }
}
