/*
 * Shows the general preferences page, with its controls bound to a GeneralPreferencesDataSource
 * built from the running application. The data source becomes the DataContext before
 * InitializeComponent runs. Visibility changes are passed on to it, and the label strings added to
 * Words let the base page's search find this page. Restart queries from the dialog are also
 * answered by the data source.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System.Windows;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    public partial class PrefGeneralPage : PreferencesPage
    {
        GeneralPreferencesDataSource DataSource;

        public PrefGeneralPage()
        {
            // The current Application is cast to the interop IServiceProvider and handed to the
            // data source as its service provider.
            DataSource = new GeneralPreferencesDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            // This is assigned before InitializeComponent, so bindings declared in the markup
            // already have this DataContext when they are created.
            DataContext = DataSource;

            IsVisibleChanged += PrefGeneralPage_IsVisibleChanged;

            InitializeComponent();

            // Each localized label is recorded so that ContainsStartingWith can find this page by
            // text shown on it, not only by its PageName.
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_ReopenDocumentOnStartup);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_FloatNewDocuments);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_DocumentsOpenInActiveGroup);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_ImportPSDTextAsText);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_RefineHEICDepthMaps);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_ApplyGainMaps);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_CopyItemsAsSVG);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_Language);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_RequiresRestart);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_InsertFillerTextAsText);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_SmartCopyPaste);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_LoadXmpSidecarMetadata);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_SafeStockSearchResultsOnly);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_AutomaticallyUploadCrashReports);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_IncludeDiagnosticIdInCrashReports);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_EnableAnalytics);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_LensProfilesDir);
            Words.Add(Velmelia.Affinity.Resources.StringTable.PreferencesDialog_Haptics_Enable);
        }

        void PrefGeneralPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The data source is told the new visibility each time it flips: true when the page is
            // shown, false when it is hidden.
            DataSource.InstallNotifications(IsVisible);
        }

        public override bool RequiresRestart()
        {
            // The base class returns false, so this override is what lets the general page report
            // that a restart is needed.
            return DataSource.RequiresRestart();
        }
    }
}
