/*
 * Preferences page offering two resets, each behind a warning dialog whose OK choice restarts the
 * suite through RestartSuiteAndResetToFactory. The page is its own DataContext, so its commands
 * and CanResetBetaToRelease bind directly. The release reset first gets a disk space estimate and
 * a flag, builds the warning text from the estimate, and restarts only if the flag holds after
 * confirmation.
 */
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Dialogs.Preferences;

/// <summary>
///     Interaction logic for PrefBetaPage.xaml
/// </summary>
public partial class PrefBetaPage : PreferencesPage
{
    public bool CanResetBetaToRelease => Application.Current.IsAnyV2ReleaseAppInstalled;

    public ICommand ResetBetaToFactoryCommand
    {
        get
        {
            // Every read of the property builds a new DelegateCommand that forwards to the private
            // method.
            return new DelegateCommand(delegate
            {
                ResetBetaToFactory();
            });
        }
    }

    public ICommand ResetBetaToReleaseCommand
    {
        get
        {
            return new DelegateCommand(delegate
            {
                ResetBetaToRelease();
            });
        }
    }

    public PrefBetaPage()
    {
        InitializeComponent();
        DataContext = this;
        base.Words.Add(StringTable.PreferencesDialog_ResetBetaToFactory_ButtonText);
        base.Words.Add(StringTable.PreferencesDialog_ResetBetaToRelease_ButtonText);
    }

    private void ResetBetaToFactory()
    {
        MessageChoice choice = Application.Current.GetService<IUserInterfaceService>().ShowMessage(StringTable.PreferencesDialog_ResetBetaToFactory_AlertTitle, StringTable.PreferencesDialog_ResetBetaToFactory_AlertText, MessageChoice.OK | MessageChoice.Cancel, MessageIcon.Warning, new string[2]
        {
            StringTable.PreferencesDialog_ResetBetaToFactory_ResetButtonText,
            StringTable.Cancel
        });
        // Cancel, or any choice other than OK, leaves everything unchanged.
        if (choice != MessageChoice.OK)
        {
            return;
        }
        Application.Current.RestartSuiteAndResetToFactory(resetToRelease: false);
    }

    private void ResetBetaToRelease()
    {
        // Starts true and is passed by ref, so the estimate call can clear it. It decides later
        // whether the reset may run.
        bool flag = true;
        ulong num = Application.Current.EstimateAdditionalSpaceRequiredToCopyFromRelease(ref flag);
        string text = StringTable.PreferencesDialog_ResetBetaToRelease_AlertText;
        // Estimates of 1048576 bytes or more add a note with the formatted size. For example,
        // 512000 bytes gives the no-additional-space note, while 3145728 bytes gives the
        // additional-space note.
        text = ((num >= 1048576ul) ? string.Format("{0}\n\n{1}", text, string.Format(StringTable.PreferencesDialog_ResetBetaToRelease_AdditionalDiskSpaceNote, ContentExplorerDataSource.FileSizeConverter(num))) : string.Format("{0}\n\n{1}", text, StringTable.PreferencesDialog_ResetBetaToRelease_NoAdditionalDiskSpaceNote));
        IUserInterfaceService service = Application.Current.GetService<IUserInterfaceService>();
        MessageChoice choice = service.ShowMessage(StringTable.PreferencesDialog_ResetBetaToRelease_AlertTitle, text, MessageChoice.OK | MessageChoice.Cancel, MessageIcon.Warning, new string[2]
        {
            StringTable.PreferencesDialog_ResetBetaToRelease_CopyButtonText,
            StringTable.Cancel
        });
        if (choice != MessageChoice.OK)
        {
            return;
        }
        // The flag is checked only after the user confirms, so a false flag shows an error instead
        // of restarting.
        if (flag)
        {
            Application.Current.RestartSuiteAndResetToFactory(resetToRelease: true);
        }
        else
        {
            service.ShowMessage(StringTable.PreferencesDialog_ResetBetaToRelease_AlertTitle, StringTable.PreferencesDialog_ResetBetaToRelease_InsufficientDiskSpaceNote, MessageChoice.OK, MessageIcon.Error);
        }
    }
}
