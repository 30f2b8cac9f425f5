using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Data.Home;
using Velmelia.Interop.Persona.Models;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using StringResources = Velmelia.Affinity.Resources.StringTable;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Shows the program's dialogs, messages, file pickers and pages for whoever asks: the engine
    /// through the interop layer, and the commands. A dialog is shown modally over the main window
    /// and its answer is given back; the panels that stay open beside the document (the brush
    /// editor, the learn panel, spotlight search, the popups) are kept, one of each, and
    /// brought to the front when asked for again. A member whose dialog the program does not hold
    /// gives the answer of a cancelled dialog.
    /// </summary>
    public class UserInterfaceService : IUserInterfaceService
    {
        private BrushEditor m_brushEditor;
        private LearnDialog m_learnDialog;
        private NewDocumentDialog m_newDocumentDialog;
        private Velmelia.Affinity.UI.Dialogs.SpotlightSearch.SpotlightSearch m_spotlightSearch;
        private Popup m_popup;

        /// <summary>
        /// The colour that the colour picker last gave; the engine reads it back.
        /// </summary>
        public Colour LastPickedColour { get; set; }

        private static Application App => Application.Current;

        /// <summary>
        /// The main window when it stands and is shown; dialogs are placed over it.
        /// </summary>
        private static Window Owner
        {
            get
            {
                Window main = App?.MainWindow;
                return main != null && main.IsVisible ? main : null;
            }
        }

        /// <summary>
        /// Shows the dialog modally over the main window; true when it was accepted.
        /// </summary>
        private static bool ShowModal(Window dialog)
        {
            Window owner = Owner;
            if (owner != null && owner != dialog)
            {
                dialog.Owner = owner;
                dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            return dialog.ShowDialog() == true;
        }

        /// <summary>
        /// Shows the window beside the main window, without waiting for it.
        /// </summary>
        private static void ShowModeless(Window window)
        {
            Window owner = Owner;
            if (owner != null && owner != window)
            {
                window.Owner = owner;
            }
            window.Show();
            window.Activate();
        }

        private static bool IsOpen(Window window)
        {
            return window != null && window.IsLoaded;
        }

        /// <summary>
        /// A dialog laid out from the reflected items of its data source, shown modally; true when
        /// the data source was dismissed with OK. The caller keeps the data source.
        /// </summary>
        private static bool ShowReflected(DialogDataSourceWithReflection dataSource)
        {
            return ShowModal(new ReflectedLayoutDialog(dataSource) { CallerIsResponsibleForDataSource = true });
        }

        #region Application

        public void Shutdown()
        {
            App.Shutdown();
        }

        /// <summary>
        /// The snapping options, as the snapping drop-down shows them.
        /// </summary>
        public object GetSnappingManager()
        {
            return new Velmelia.Affinity.UI.Controls.SnappingManager();
        }

        /// <summary>
        /// The alignment drop-down's content: the align and distribute commands.
        /// </summary>
        public object GetAlignmentManager()
        {
            return new Velmelia.Affinity.UI.Controls.AlignmentEditor();
        }

        /// <summary>
        /// The program holds no benchmark dialog.
        /// </summary>
        public void ShowBenchmarkDialog()
        {
        }

        /// <summary>
        /// Opens the address in the user's browser; when no browser can be started the user is
        /// told so, under the given caption, and false comes back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowBrowser(string url, string errorCaption)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                return true;
            }
            catch (Exception e) when (e is Win32Exception || e is InvalidOperationException || e is FileNotFoundException)
            {
                ShowError(errorCaption ?? App.Name, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the file in the program that the system gives its type.
        /// </summary>
        public void ShowViewer(string pathName)
        {
            if (string.IsNullOrEmpty(pathName) || !File.Exists(pathName))
            {
                return;
            }
            try
            {
                Process.Start(new ProcessStartInfo(pathName) { UseShellExecute = true });
            }
            catch (Win32Exception e)
            {
                ShowError(App.Name, e.Message);
            }
        }

        /// <summary>
        /// The program holds no document metadata dialog.
        /// </summary>
        public void ShowDocumentMetadataDialog()
        {
        }

        #endregion

        #region Pages

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowPageSetupDialog(PageSetupDataSource dataSource)
        {
            return ShowReflected(dataSource);
        }

        public AddPagesDataSource CreateAddPagesDialogDataSource()
        {
            return new AddPagesDialogViewModel(App);
        }

        public DeleteMasterPagesDataSource CreateDeleteMasterPagesDataSource()
        {
            return new DeleteMasterPagesDialogViewModel(App);
        }

        public GotoMasterPageDataSource CreateGotoMasterPageDataSource()
        {
            return new GotoMasterPageDialogViewModel(App);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowAddPagesDialog(AddPagesDataSource dataSource)
        {
            return ShowModal(new AddPagesDialog(dataSource));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowCopyMovePagesDialog(CopyMovePagesDataSource dataSource)
        {
            return ShowModal(new CopyMovePagesDialog(dataSource));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowMergeDocumentDialog(MergeDocumentDataSource dataSource)
        {
            return ShowModal(new MergeDocumentDialog(dataSource));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowAddMasterPagesDialog(AddMasterPagesDataSource dataSource)
        {
            return ShowModal(new AddMasterPagesDialog(dataSource) { CallerIsResponsibleForDataSource = true });
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowDeletePagesDialog(DeletePagesDataSource dataSource)
        {
            return ShowModal(new DeletePagesDialog(dataSource));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowDeleteMasterPagesDialog(DeleteMasterPagesDataSource dataSource)
        {
            return ShowModal(new DeleteMasterPagesDialog(dataSource));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowGotoPageDialog(GotoPageDataSource dataSource)
        {
            return ShowModal(new GotoPageDialog(dataSource));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowGotoMasterPageDialog(GotoMasterPageDataSource dataSource)
        {
            return ShowModal(new GotoMasterPageDialog(dataSource));
        }

        #endregion

        #region New documents

        /// <summary>
        /// The program holds no new batch job dialog: no job is made.
        /// </summary>
        public NewBatchJobDialogDataSource ShowNewBatchJobDialog()
        {
            return null;
        }

        /// <summary>
        /// The data source of the accepted dialog, or null when it was cancelled.
        /// </summary>
        public INewFocusMergeDocumentDialogDataSource ShowNewFocusMergeDocumentDialog()
        {
            NewFocusMergeDocumentDialog dialog = new NewFocusMergeDocumentDialog();
            return ShowModal(dialog) ? dialog.DataContext as INewFocusMergeDocumentDialogDataSource : null;
        }

        /// <summary>
        /// The data source of the accepted dialog, or null when it was cancelled.
        /// </summary>
        public NewHDRMergeDocumentDialogDataSource ShowNewHDRMergeDocumentDialog()
        {
            NewHDRMergeDocumentDialog dialog = new NewHDRMergeDocumentDialog();
            return ShowModal(dialog) ? dialog.DataContext as NewHDRMergeDocumentDialogDataSource : null;
        }

        /// <summary>
        /// The program holds no new panorama dialog: no panorama is made.
        /// </summary>
        public NewPanoramaDocumentDialogDataSource ShowNewPanoramaDocumentDialog()
        {
            return null;
        }

        /// <summary>
        /// The program holds no new stack dialog: no stack is made.
        /// </summary>
        public NewStackDocumentDialogDataSource ShowNewStackDocumentDialog()
        {
            return null;
        }

        /// <summary>
        /// The program holds no new pattern layer dialog: no layer is made.
        /// </summary>
        public NewPatternLayerDialogDataSource ShowNewPatternLayerDialog()
        {
            return null;
        }

        /// <summary>
        /// The program holds no home screen: the user starts from the File menu.
        /// </summary>
        public void ShowStartup()
        {
        }

        /// <summary>
        /// The program holds no welcome screen.
        /// </summary>
        public void ShowWelcome()
        {
        }

        /// <summary>
        /// The new document dialog; the program holds no home screen whose category it would open
        /// on.
        /// </summary>
        public void ShowNewDocumentDialogWithCategory(HomePageType cat)
        {
            ShowNewDocumentDialog();
        }

        /// <summary>
        /// The settings of a new document, opened on those used last; on OK the document is made.
        /// </summary>
        public void ShowNewDocumentDialog()
        {
            using (NewDocumentDataSource dataSource = new NewDocumentDataSource(App))
            {
                dataSource.Initialise();
                m_newDocumentDialog = new NewDocumentDialog(dataSource);
                m_newDocumentDialog.Closed += (sender, e) => m_newDocumentDialog = null;
                if (ShowModal(m_newDocumentDialog))
                {
                    dataSource.Commit();
                }
            }
        }

        /// <summary>
        /// Closes the open new document dialog, as its cancel does.
        /// </summary>
        public void CloseNewDocumentDialog()
        {
            if (IsOpen(m_newDocumentDialog))
            {
                m_newDocumentDialog.Close();
            }
        }

        /// <summary>
        /// The account: signed in or not, with the user's purchases.
        /// </summary>
        public void ShowNewDocumentDialogWithUserStatus()
        {
            ShowModal(new UserStatusDialog());
        }

        /// <summary>
        /// The account, with the pack that is to be uninstalled picked out.
        /// </summary>
        public void ShowNewDocumentDialogWithUserStatus(WebServicesPackUninstallationArgs packToHighlightForUninstallation)
        {
            ShowModal(new UserStatusDialog(packToHighlightForUninstallation));
        }

        #endregion

        #region Preferences and layers

        /// <summary>
        /// The preferences, open at the page of the given type (the first page without one).
        /// </summary>
        public void ShowPreferencesDialog(Type initialPage)
        {
            ShowModal(new Velmelia.Affinity.UI.Dialogs.Preferences.PreferencesDialog(initialPage));
        }

        public void ShowPreferencesDialog()
        {
            ShowPreferencesDialog(null);
        }

        /// <summary>
        /// Asks whether the layer effects stay and how the layer is resampled, starting from the
        /// caller's values; on OK the choices are written back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowRasteriseDialog(ref bool contentsOnly, ref int resampleChoice, [MarshalAs(UnmanagedType.U1)] bool bEnableLayerFX, [MarshalAs(UnmanagedType.U1)] bool bEnableResampling)
        {
            RasteriseDialog dialog = new RasteriseDialog();
            RasteriseDialogModel model = dialog.Model;
            // Rasterising the contents only leaves the layer effects in place.
            model.PreserveLayerEffects = contentsOnly;
            model.ResampleChoice = resampleChoice;
            model.PreserveLayerEffectsEnabled = bEnableLayerFX;
            model.ResamplingEnabled = bEnableResampling;
            if (!ShowModal(dialog))
            {
                return false;
            }
            contentsOnly = model.PreserveLayerEffects;
            resampleChoice = model.ResampleChoice;
            return true;
        }

        /// <summary>
        /// The index of the model chosen, or -1 when the dialog was cancelled.
        /// </summary>
        public int ShowDecomposeLayerDialog(List<string> models, int defaultIndex, BitmapSource thumbnail)
        {
            return ShowModelPicker(StringResources.DecomposeLayerDialog_Title, StringResources.DecomposeLayerDialog_Decompose, StringResources.DecomposeLayerDialog_Instructions, models, defaultIndex, thumbnail);
        }

        /// <summary>
        /// The index of the model chosen, or -1 when the dialog was cancelled.
        /// </summary>
        public int ShowLayerToModelDialog(List<string> models, int defaultIndex, BitmapSource thumbnail)
        {
            return ShowModelPicker(StringResources.LayerToModelDialog_Title, StringResources.LayerToModelDialog_Create, StringResources.LayerToModelDialog_Instructions, models, defaultIndex, thumbnail);
        }

        private static int ShowModelPicker(string title, string acceptText, string instructions, List<string> models, int defaultIndex, BitmapSource thumbnail)
        {
            ModelPickerDialog dialog = new ModelPickerDialog(title, acceptText, instructions, models, defaultIndex, thumbnail);
            return ShowModal(dialog) ? dialog.Model.SelectedModel : -1;
        }

        #endregion

        #region Account

        /// <summary>
        /// The account dialog, where an account is signed in to and linked.
        /// </summary>
        public void ShowLinkAffinityIdDialog([MarshalAs(UnmanagedType.U1)] bool showLegacyPurchasesDialogOnSuccess)
        {
            ShowModal(new UserStatusDialog());
            if (showLegacyPurchasesDialogOnSuccess && WebServicesInterface.HasSession())
            {
                ShowLegacyPurchasesDialog();
            }
        }

        public void ShowLegacyPurchasesDialog()
        {
            ShowModal(new LegacyPurchasesDialog());
        }

        /// <summary>
        /// The purchases, with the pack that is to be uninstalled picked out.
        /// </summary>
        public void ShowLegacyPurchasesDialogForStorePackUninstallation(WebServicesPackUninstallationArgs packToHighlightForUninstallation)
        {
            ShowModal(new LegacyPurchasesDialog { PackToHighlightForUninstallation = packToHighlightForUninstallation });
        }

        /// <summary>
        /// The licence check's message, then the product key dialog with the store registration.
        /// The licence provider's states hold none that the dialog tells apart
        /// (InteropAcquireLicenceState declares no value), so it opens at the registration's first
        /// step.
        /// </summary>
        public void ShowProductKeyDialog(InteropAcquireLicenceState state)
        {
            InteropLicenceProvider.ShowLicenceCheck();
            ShowModal(new ProductKeyDialog());
        }

        /// <summary>
        /// Asks whether the user agrees to share analytics; the dialog keeps the answer.
        /// </summary>
        public void ShowAnalyticsConsentPrompt()
        {
            ShowModal(new AnalyticsConsentPromptDialog());
        }

        /// <summary>
        /// The program holds no onboarding: it is not shown.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowOnboarding([MarshalAs(UnmanagedType.U1)] bool allowAnalytics)
        {
            return false;
        }

        /// <summary>
        /// The third party notices, in the licence agreement's window, with nothing to accept.
        /// </summary>
        public void ShowThirdParty()
        {
            ShowModal(new EULA(true, false));
        }

        /// <summary>
        /// The account's teams, one of which the user works for.
        /// </summary>
        public void ShowTeamSwitcherDialog()
        {
            ShowModal(new WelvilorTeamSwitcherDialog());
        }

        /// <summary>
        /// The program holds no asset library sign-in dialog: the user stays signed out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowOpenAssetLoginDialog(OpenAssetLoginDataSource dataSource)
        {
            return false;
        }

        #endregion

        #region Import and paste

        /// <summary>
        /// The PDF's pages with the options it is imported with; the options on OK, null when the
        /// import is cancelled.
        /// </summary>
        public LoadDocumentOptionsWrapper ShowPdfImportOptionsDialog(string pathname)
        {
            LoadDocumentOptionsWrapper options = new LoadDocumentOptionsWrapper();
            Velmelia.Affinity.UI.Controls.PdfPreviewControl preview = new Velmelia.Affinity.UI.Controls.PdfPreviewControl { PathName = pathname, LoadDocumentOptions = options, Width = 300, Height = 300 };
            return ShowModal(new LabelledRowsDialog(StringResources.PdfImportOptionsDialog_Title, preview)) ? options : null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowDwgImportOptionsDialog(DwgImportOptionsDataSource dataSource)
        {
            return ShowModal(new DwgImportOptionsDialog(dataSource));
        }

        /// <summary>
        /// The clipboard format to paste; on OK the data source holds it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowPasteSpecialDialog(IPasteSpecialDataSource dataSource)
        {
            return ShowModal(new PasteSpecialDialog((PasteSpecialDataSource)dataSource));
        }

        #endregion

        #region Documents

        /// <summary>
        /// Asks whether the document's changes are saved before it closes: Yes, No or Cancel, and
        /// Apply to all when several documents close at once. A document whose save was abandoned
        /// is asked about in those words.
        /// </summary>
        public MessageChoice ShowSaveDocumentMessage(string title, [MarshalAs(UnmanagedType.U1)] bool bWasAbandoned, [MarshalAs(UnmanagedType.U1)] bool applyToAll)
        {
            string windowTitle = bWasAbandoned ? StringResources.CloseDocument_SaveAbandonedTitle : StringResources.CloseDocument_SaveModificationsTitle;
            string caption = string.Format(CultureInfo.CurrentCulture, bWasAbandoned ? StringResources.CloseDocument_SaveAbandonedCaption : StringResources.CloseDocument_SaveModificationsCaption, title);
            string description = bWasAbandoned ? StringResources.CloseDocument_SaveAbandonedDescription : StringResources.CloseDocument_SaveModificationsDescription;
            MessageChoice choice = MessageChoice.Yes | MessageChoice.No | MessageChoice.Cancel;
            if (applyToAll)
            {
                choice |= MessageChoice.ApplyToAll;
            }
            return Message.Show(windowTitle, caption, description, choice, MessageIcon.Warning, MessageChoice.Cancel);
        }

        public string ShowSaveTemplateDialog(string defaultName, string initialPath)
        {
            string initialDir = initialPath;
            return ShowSaveFileDialog(Owner, new List<string> { ".aftemplate" }, defaultName, ref initialDir, null);
        }

        /// <summary>
        /// The path the document is saved to, with the extension of the product's documents; null
        /// when the user cancelled.
        /// </summary>
        public string ShowSaveDocumentDialog(string defaultName, string initialPath)
        {
            string initialDir = initialPath;
            string extension = Path.GetExtension(defaultName ?? string.Empty);
            List<string> extensions = string.IsNullOrEmpty(extension) ? new List<string>() : new List<string> { extension };
            return ShowSaveFileDialog(Owner, extensions, defaultName, ref initialDir, null);
        }

        public string ShowOpenDocumentDialog()
        {
            return ShowOpenFileDialog(Owner, FileTypes.Documents, true, null);
        }

        public string ShowOpenDocumentOrTemplateDialog()
        {
            List<string> extensions = new List<string>(FileTypes.Documents) { ".aftemplate" };
            return ShowOpenFileDialog(Owner, extensions, true, null);
        }

        /// <summary>
        /// The next document view becomes current, or the previous one when reversed.
        /// </summary>
        public void ShowSwitchDocumentDialog([MarshalAs(UnmanagedType.U1)] bool reverse)
        {
            IDocumentViewService views = App.GetService<IDocumentViewService>();
            views.CurrentView = DocumentViewService.GetNextView(views.Views, views.CurrentView, reverse);
        }

        #endregion

        #region Messages

        public MessageChoice ShowError(string title, string caption)
        {
            return Message.Show(title, caption, null, MessageChoice.OK, MessageIcon.Error);
        }

        /// <summary>
        /// One button for each given choice, with the given captions.
        /// </summary>
        public MessageChoice ShowMessage(string caption, string description, MessageIcon icon, IEnumerable<MessageButton> buttoncaptions)
        {
            List<MessageButton> buttons = buttoncaptions == null ? new List<MessageButton>() : buttoncaptions.ToList();
            MessageChoice choice = MessageChoice.None;
            foreach (MessageButton button in buttons)
            {
                choice |= button.Choice;
            }
            if (choice == MessageChoice.None)
            {
                choice = MessageChoice.OK;
            }
            // Message lays its buttons out in the order of the choices, so the captions are put
            // in that order.
            string[] captions = buttons.OrderBy(button => OrderOf(button.Choice)).Select(button => button.Caption).ToArray();
            return Message.Show(App.Name, caption, description, choice, icon, captions.Length == 0 ? null : captions);
        }

        public MessageChoice ShowMessage(string caption, string description, MessageChoice choice, MessageIcon icon, MessageChoice closeChoice, params string[] buttoncaptions)
        {
            return Message.Show(App.Name, caption, description, choice, icon, closeChoice, buttoncaptions);
        }

        /// <summary>
        /// The message lays its buttons in a row, whatever the arrangement asked for.
        /// </summary>
        public MessageChoice ShowMessage(string caption, string description, MessageChoice choice, MessageIcon icon, MessageChoice closeChoice, Orientation buttonArrangement, params string[] buttoncaptions)
        {
            return Message.Show(App.Name, caption, description, choice, icon, closeChoice, buttoncaptions);
        }

        public MessageChoice ShowMessage(string caption, string description, MessageChoice choice, MessageIcon icon, params string[] buttoncaptions)
        {
            return Message.Show(App.Name, caption, description, choice, icon, buttoncaptions);
        }

        /// <summary>
        /// The message shows no image of its own, so a given image is shown as no icon.
        /// </summary>
        public MessageChoice ShowMessage(string caption, string description, MessageChoice choice, ImageSource icon, params string[] buttoncaptions)
        {
            return Message.Show(App.Name, caption, description, choice, MessageIcon.Custom, buttoncaptions);
        }

        public MessageChoice ShowMessage(string caption, string description)
        {
            return Message.Show(App.Name, caption, description, MessageChoice.OK, MessageIcon.Information);
        }

        private static int OrderOf(MessageChoice choice)
        {
            MessageChoice[] order =
            {
                MessageChoice.Yes, MessageChoice.No, MessageChoice.OK, MessageChoice.Retry, MessageChoice.Download,
                MessageChoice.ApplyToAll, MessageChoice.Always, MessageChoice.Never, MessageChoice.Help, MessageChoice.Cancel
            };
            int index = Array.IndexOf(order, choice);
            return index < 0 ? order.Length : index;
        }

        /// <summary>
        /// A warning with a box to tick so that it is not shown again; the ticked box comes back
        /// as Never, the OK as OK.
        /// </summary>
        public MessageChoice ShowWarningWithSuppressionOption(string caption, string description, string suppressionCaption)
        {
            MessageChoice result = Message.Show(App.Name, caption, description, MessageChoice.OK | MessageChoice.Never, MessageIcon.Warning, MessageChoice.OK,
                                                StringResources.MessageDialogOKButtonLabel, suppressionCaption ?? StringResources.AlertSuppressionCaption);
            return result;
        }

        public MessageChoice ShowWarningWithSuppressionOption(string caption, string description)
        {
            return ShowWarningWithSuppressionOption(caption, description, StringResources.AlertSuppressionCaption);
        }

        public MessageChoice ShowYesNoAlwaysNeverQuestion(string caption, string description)
        {
            return Message.Show(App.Name, caption, description, MessageChoice.Yes | MessageChoice.No | MessageChoice.Always | MessageChoice.Never, MessageIcon.Question, MessageChoice.No);
        }

        #endregion

        #region Names

        /// <summary>
        /// Asks for a name, starting from the initial value; OK is offered only while the
        /// validator accepts the name. The name, or null when the user cancelled.
        /// </summary>
        public string ShowItemNameDialog(string title, string caption, string initialValue, Func<ItemNameValidationArgs, bool> validationFunc)
        {
            ItemNameDialog dialog = new ItemNameDialog();
            if (validationFunc != null)
            {
                dialog.NameValidator = name => validationFunc(new ItemNameValidationArgs(name));
            }
            dialog.InitializeDialog(title, caption, initialValue, null);
            return ShowModal(dialog) ? dialog.ItemName : null;
        }

        /// <summary>
        /// The program holds no one-time password dialog: no password is given.
        /// </summary>
        public string ShowOneTimePasswordDialog()
        {
            return null;
        }

        /// <summary>
        /// The item chosen to be replaced, or null when the user cancelled.
        /// </summary>
        public ReplaceItem ShowReplaceItemDialog(List<ReplaceItem> items, string title, string caption, string warning)
        {
            ReplaceItemDialog dialog = new ReplaceItemDialog();
            dialog.InitializeDialog(items, title, caption, warning);
            return ShowModal(dialog) ? dialog.Item : null;
        }

        /// <summary>
        /// The program holds no dialog that names an item within a category: the naming is
        /// cancelled.
        /// </summary>
        public CategoryAndItemName ShowItemNameWithCategoriesDialog(List<CategoryWithData> categories, string title, string caption, string initialValue, Func<CategoryAndItemName, bool> validator)
        {
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowRenameLayerDialog()
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowPasswordEntryDialog(PasswordEntryDataSource dataSource)
        {
            PasswordEntryDialog dialog = new PasswordEntryDialog { DataContext = dataSource };
            return ShowModal(dialog);
        }

        #endregion

        #region Files

        /// <summary>
        /// The filter text of the file types that the filter includes.
        /// </summary>
        private static string GetFilter(FileTypes.Filter filter)
        {
            int selectedFilterIndex = 0;
            return FileTypes.GetFilterText(filter, ref selectedFilterIndex);
        }

        private static bool? ShowFileDialog(Microsoft.Win32.FileDialog dialog, Window window)
        {
            Window owner = window ?? Owner;
            return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
        }

        private static Microsoft.Win32.OpenFileDialog CreateOpenFileDialog(string filter, bool checkPathExists, string initialDir, bool multiselect)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = filter,
                CheckPathExists = checkPathExists,
                CheckFileExists = checkPathExists,
                Multiselect = multiselect
            };
            if (!string.IsNullOrEmpty(initialDir) && Directory.Exists(initialDir))
            {
                dialog.InitialDirectory = initialDir;
            }
            return dialog;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowOpenFileDialog(ref string[] filenames, Window window, List<string> extensions, [MarshalAs(UnmanagedType.U1)] bool checkPathExists, string initialDir)
        {
            Microsoft.Win32.OpenFileDialog dialog = CreateOpenFileDialog(FileTypes.GetFilterText(extensions), checkPathExists, initialDir, true);
            if (ShowFileDialog(dialog, window) != true)
            {
                return false;
            }
            filenames = dialog.FileNames;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowOpenFileDialog(ref string[] filenames, Window window, FileTypes.Filter filter, [MarshalAs(UnmanagedType.U1)] bool checkPathExists, string initialDir)
        {
            Microsoft.Win32.OpenFileDialog dialog = CreateOpenFileDialog(GetFilter(filter), checkPathExists, initialDir, true);
            if (ShowFileDialog(dialog, window) != true)
            {
                return false;
            }
            filenames = dialog.FileNames;
            return true;
        }

        public string ShowOpenFileDialog(Window window, List<string> extensions, [MarshalAs(UnmanagedType.U1)] bool checkPathExists, string initialDir)
        {
            Microsoft.Win32.OpenFileDialog dialog = CreateOpenFileDialog(FileTypes.GetFilterText(extensions), checkPathExists, initialDir, false);
            return ShowFileDialog(dialog, window) == true ? dialog.FileName : null;
        }

        /// <summary>
        /// The original file's name is offered as the one to pick.
        /// </summary>
        public string ShowOpenFileDialog(Window window, List<string> extensions, [MarshalAs(UnmanagedType.U1)] bool checkPathExists, string title, string initialDir, string originalFilename)
        {
            Microsoft.Win32.OpenFileDialog dialog = CreateOpenFileDialog(FileTypes.GetFilterText(extensions), checkPathExists, initialDir, false);
            if (!string.IsNullOrEmpty(title))
            {
                dialog.Title = title;
            }
            if (!string.IsNullOrEmpty(originalFilename))
            {
                dialog.FileName = Path.GetFileName(originalFilename);
            }
            return ShowFileDialog(dialog, window) == true ? dialog.FileName : null;
        }

        public string ShowOpenFileDialog(Window window, FileTypes.Filter filter, [MarshalAs(UnmanagedType.U1)] bool checkPathExists, string initialDir)
        {
            Microsoft.Win32.OpenFileDialog dialog = CreateOpenFileDialog(GetFilter(filter), checkPathExists, initialDir, false);
            return ShowFileDialog(dialog, window) == true ? dialog.FileName : null;
        }

        public string ShowSaveFileDialog(Window window, List<string> extensions, string defaultName, ref string initialDir, string title)
        {
            return ShowSaveFileDialog(window, null, extensions, defaultName, ref initialDir, title);
        }

        /// <summary>
        /// The path to save to, or null when the user cancelled; the folder chosen comes back in
        /// initialDir, so that the next dialog opens there.
        /// </summary>
        public string ShowSaveFileDialog(Window window, string filterDescription, List<string> extensions, string defaultName, ref string initialDir, string title)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = FileTypes.GetFilterText(filterDescription, extensions),
                FileName = defaultName ?? string.Empty,
                OverwritePrompt = true
            };
            if (extensions != null && extensions.Count > 0)
            {
                dialog.DefaultExt = extensions[0].TrimStart('*', '.');
                dialog.AddExtension = true;
            }
            if (!string.IsNullOrEmpty(title))
            {
                dialog.Title = title;
            }
            if (!string.IsNullOrEmpty(initialDir) && Directory.Exists(initialDir))
            {
                dialog.InitialDirectory = initialDir;
            }
            if (ShowFileDialog(dialog, window) != true)
            {
                return null;
            }
            initialDir = Path.GetDirectoryName(dialog.FileName);
            return dialog.FileName;
        }

        /// <summary>
        /// The files to place: any file, for the engine to place as it can.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowOpenPlaceFileDialog(ref string[] paths)
        {
            return ShowOpenFileDialog(ref paths, Owner, new List<string>(), true, null);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowOpenBitmapDialog(Window window, ref string path)
        {
            string directory = string.IsNullOrEmpty(path) ? null : Path.GetDirectoryName(path);
            string picked = ShowOpenFileDialog(window, FileTypes.GetRaster(true), true, directory);
            if (picked == null)
            {
                return false;
            }
            path = picked;
            return true;
        }

        /// <summary>
        /// Print profiles are saved as .xml files.
        /// </summary>
        public string ShowSavePrintProfileDialog(Window window)
        {
            string initialDir = null;
            return ShowSaveFileDialog(window, new List<string> { ".xml" }, null, ref initialDir, null);
        }

        public string ShowOpenPrintProfileDialog(Window window)
        {
            return ShowOpenFileDialog(window, new List<string> { ".xml" }, true, null);
        }

        #endregion

        #region Brushes and colours

        /// <summary>
        /// The brush editor stays open beside the document; a second call edits the new brush in
        /// the same editor.
        /// </summary>
        public void ShowBrushEditorDialog(IBrushGalleryManager mgr, IRasterBrushDataSource ds)
        {
            BrushEditor editor = GetBrushEditor(mgr);
            editor.InitialiseWithPropertyList(ds);
            ShowModeless(editor);
        }

        public void ShowBrushEditorDialog(IBrushGalleryManager mgr, [MarshalAs(UnmanagedType.U1)] bool updateOriginalBrush)
        {
            BrushEditor editor = GetBrushEditor(mgr);
            editor.Initialise(updateOriginalBrush);
            ShowModeless(editor);
        }

        private BrushEditor GetBrushEditor(IBrushGalleryManager mgr)
        {
            if (!IsOpen(m_brushEditor) || m_brushEditor.Manager != mgr)
            {
                if (IsOpen(m_brushEditor))
                {
                    m_brushEditor.Close();
                }
                m_brushEditor = new BrushEditor(mgr);
                m_brushEditor.Closed += (sender, e) => m_brushEditor = null;
            }
            return m_brushEditor;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBrushEditorDialogVisible()
        {
            return m_brushEditor != null && m_brushEditor.IsVisible;
        }

        /// <summary>
        /// The program holds no colour picker loupe: no colour is picked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowColourPicker([MarshalAs(UnmanagedType.U1)] bool isShowing, [MarshalAs(UnmanagedType.U1)] bool isDragging, [MarshalAs(UnmanagedType.U1)] bool isPicking, int radius, [MarshalAs(UnmanagedType.U1)] bool canceled, [MarshalAs(UnmanagedType.U1)] bool useMagnification)
        {
            return false;
        }

        /// <summary>
        /// The program holds no global colour editor: the colour stays as it was.
        /// </summary>
        public Colour ConfigureGlobalColour(SwatchPaletteDataSource dataSource, Colour colour)
        {
            return colour;
        }

        public void ShowCreatePaletteFromImageDialog()
        {
            ShowModal(new CreatePaletteFromImageDialog());
        }

        /// <summary>
        /// The profile chosen, or null when the user cancelled.
        /// </summary>
        public ColourProfile BrowseForICCProfile(RasterFormat format, ColourProfile curProfile, string OKText)
        {
            ProfileChooserDialog dialog = new ProfileChooserDialog(format, curProfile, OKText);
            return ShowModal(dialog) ? dialog.GetCurrentProfile() : null;
        }

        /// <summary>
        /// The profile chosen, or null when the user cancelled; on OK the format, black point
        /// compensation and rendering intent chosen are written back.
        /// </summary>
        public ColourProfile BrowseForICCProfile(ref RasterFormat format, ref bool blackPointCompensation, ref int renderingIntent, ColourProfiles curProfile, string OKText)
        {
            ProfileChooserDialog dialog = new ProfileChooserDialog(format, curProfile, OKText);
            if (!ShowModal(dialog))
            {
                return null;
            }
            format = dialog.GetCurrentFormat();
            blackPointCompensation = dialog.GetBlackPointCompensation();
            renderingIntent = dialog.GetRenderingIntent();
            return dialog.GetCurrentProfile();
        }

        #endregion

        #region Text

        /// <summary>
        /// The tab stop's reflected items in a popup at the pointer over the view; the data source
        /// pumps its updates while the popup is open and goes when it closes.
        /// </summary>
        public void ShowReflectedTabStopEditor(IDocumentView view, PopupDataSourceWithReflection dataSource)
        {
            ReflectedCategoryLayout layout = ReflectedLayoutDialog.CreateLayout("Reflecteds.Values");
            layout.DataContext = dataSource;
            dataSource.Start();
            Popup popup = OpenPopup(view as UIElement, PlacementMode.MousePoint, new Point(), layout);
            popup.Closed += (sender, e) => dataSource.Dispose();
        }

        /// <summary>
        /// The font's variation axes in a popup at the pointer over the view; it stays open while
        /// the data source is locked open.
        /// </summary>
        public void ShowReflectedFontVariationsPopup(IDocumentView view, FontVariationsPopupDataSource dataSource)
        {
            Velmelia.Affinity.UI.Controls.FontVariationsControl control = new Velmelia.Affinity.UI.Controls.FontVariationsControl { DataSource = dataSource };
            Popup popup = OpenPopup(view as UIElement, PlacementMode.MousePoint, new Point(), control);
            popup.SetBinding(Popup.StaysOpenProperty, new System.Windows.Data.Binding(nameof(control.StaysOpen)) { Source = control });
        }

        public void ShowAddCaptionDialog(CaptionControllerDataSource dataSource)
        {
            ShowModal(new CaptionControllerDialog(dataSource));
        }

        /// <summary>
        /// The tab stop of the given index in a popup at the pointer over the view; deleting the
        /// stop closes it.
        /// </summary>
        public void ShowTabStopEditor(IDocumentView view, TabStopsSink sink, int index)
        {
            Velmelia.Affinity.UI.Controls.Tabstop.TabStopEditor editor = new Velmelia.Affinity.UI.Controls.Tabstop.TabStopEditor(sink, index);
            Popup popup = OpenPopup(view as UIElement, PlacementMode.MousePoint, new Point(), editor);
            editor.Dismiss += (sender, e) => popup.IsOpen = false;
        }

        /// <summary>
        /// The level and page number of the table of contents style in a popup at the pointer over
        /// the view; each change goes to the style at once.
        /// </summary>
        public void ShowTOCStyleEditor(IDocumentView view, TOCStyleSink sink)
        {
            TOCStyleEditorDataSource dataSource = new TOCStyleEditorDataSource(App, sink);
            TextBox level = new TextBox();
            level.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(dataSource.Level)) { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            CheckBox pageNumber = new CheckBox { Content = StringResources.TOCStyleEditor_PageNumberLabel };
            pageNumber.SetBinding(ToggleButton.IsCheckedProperty, nameof(dataSource.PageNumber));
            StackPanel editor = new StackPanel { DataContext = dataSource };
            editor.Children.Add(new TextBlock { Text = StringResources.TOCStyleEditor_Level });
            editor.Children.Add(level);
            editor.Children.Add(pageNumber);
            Popup popup = OpenPopup(view as UIElement, PlacementMode.MousePoint, new Point(), editor);
            popup.Closed += (sender, e) => dataSource.Dispose();
        }

        /// <summary>
        /// The table format's border rows and columns, picked in its cells, over the format of the
        /// cell selected (shown by its template in Core.xaml); true when accepted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowTableFormatEditor(TableFormatDataSource format)
        {
            Velmelia.Affinity.UI.Controls.Table.TableCellSelector selector = new Velmelia.Affinity.UI.Controls.Table.TableCellSelector { TableFormat = format, Cells = format.Cells, TableWidth = format.TableWidth, TableHeight = format.TableHeight,
                HorizontalAlignment = HorizontalAlignment.Center, BorderThickness = new Thickness(1), Background = Brushes.Transparent };
            selector.SetResourceReference(Border.BorderBrushProperty, Velmelia.Affinity.Resources.Schemes.SchemeManager.Brush_ControlBorder);
            ContentControl cellFormat = new ContentControl();
            cellFormat.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding(nameof(format.SelectedCellFormat)) { Source = format });
            StackPanel editor = new StackPanel();
            editor.Children.Add(selector);
            editor.Children.Add(cellFormat);
            return ShowModal(new LabelledRowsDialog(StringResources.TableFormat_Title, editor));
        }

        public void ShowSetHyperlinkCommand(HyperlinkPropertiesDataSource source)
        {
            ShowModal(new HyperlinkPropertiesDialog(source));
        }

        public void ShowReplaceFontDialog(ReplaceFontControllerDataSource dataSource)
        {
            ShowModal(new ReplaceFontControllerDialog(dataSource));
        }

        public void ShowCrossReferenceEditorDialog(CrossReferenceEditorDataSource source)
        {
            ShowModal(new CrossReferenceEditorDialog(source));
        }

        public void ShowCrossReferenceStringsEditorDialog(CrossReferenceStringsEditorDataSource source)
        {
            ShowModal(new CrossReferenceStringsEditorDialog(source));
        }

        public void ShowInsertAnchorDialog(InsertAnchorDialogDataSource source)
        {
            ShowModal(new InsertAnchorDialog(source));
        }

        /// <summary>
        /// The fields are edited on the fields page of the studio.
        /// </summary>
        public void ShowFieldEditor()
        {
            App.GetService<IPageService>().ShowStudioPage(PageIds.FieldsPage);
        }

        /// <summary>
        /// The program holds no dialog that turns text into a field.
        /// </summary>
        public void ConvertTextToField()
        {
        }

        public void ShowTableSortOptionsDialog()
        {
            ShowModal(new TableSortOptionsDialog());
        }

        /// <summary>
        /// The program holds no context menu for the engine's selections.
        /// </summary>
        public void DisplayContextMenuForSelection(IDocumentView view, ContextMenuType type, int index, [MarshalAs(UnmanagedType.U1)] bool bVal)
        {
        }

        #endregion

        #region Books

        /// <summary>
        /// How the chapter numbers its pages; on OK the data source holds the choice.
        /// </summary>
        public void ShowBookPageNumberOptionsDialog(BooksPageOptionsDataSource source)
        {
            ShowModal(new BookPageNumberOptionsDialog(source));
        }

        /// <summary>
        /// What the chapters take over from the source chapter; on OK they are synchronised.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowSynchronizeChaptersDialog(SynchronizeChaptersDataSource source)
        {
            if (!ShowModal(new SynchronizeChaptersDialog(source)))
            {
                return false;
            }
            source.Commit();
            return true;
        }

        public void ShowBooksPage()
        {
            App.GetService<IPageService>().ShowStudioPage(PageIds.BooksPage);
        }

        #endregion

        #region Export and print

        /// <summary>
        /// The files that an export would overwrite; true when the user lets the export go ahead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowExportListConflictsDialog(List<FileRec> files)
        {
            return ShowModal(new Velmelia.Affinity.UI.Dialogs.Export.ExportListConflictsDialog(files));
        }

        /// <summary>
        /// The export dialog over the document: the model of what the user chose, or null when the
        /// user cancelled. The brand kit is not offered, so its ids are not used.
        /// </summary>
        public ExportModel ShowExportDialog(Document document, string brandKitId, string brandKitAssetCategoryKitId)
        {
            return ShowExportDialog(document);
        }

        /// <summary>
        /// The export dialog over the book: the model of what the user chose, or null when the
        /// user cancelled.
        /// </summary>
        public ExportModel ShowExportDialog(BookEntry bookEntry)
        {
            ExportModel model = new ExportModel();
            model.Initialise(bookEntry);
            return ShowModal(new ExportDocumentDialog(model)) ? model : null;
        }

        public ExportModel ShowExportDialog(Document document)
        {
            ExportModel model = new ExportModel();
            ExportDocumentDialog dialog = new ExportDocumentDialog(model) { Document = document };
            return ShowModal(dialog) ? model : null;
        }

        /// <summary>
        /// The story export dialog, laid out from the reflected items of its data source.
        /// </summary>
        public void ShowExportStoryDialog()
        {
            using (ExportStoryDataSource dataSource = new ExportStoryDataSource())
            {
                ShowReflected(dataSource);
            }
        }

        /// <summary>
        /// The print settings chosen for the book, or null when the user cancelled.
        /// </summary>
        public PrintDocumentDialogModel ShowPrintDialog(BookEntry bookEntry)
        {
            PrintDocumentDialog dialog = new PrintDocumentDialog(bookEntry);
            return ShowModal(dialog) ? dialog.GetDocumentModel() : null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowExportLUTDialog(ExportLUTDataSource ds)
        {
            return ShowModal(new ExportLUTDialog(ds));
        }

        #endregion

        #region Learning and help

        /// <summary>
        /// The sample's video plays in the learn panel beside the document.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowLearn(SampleHomeItem item)
        {
            if (item == null || string.IsNullOrEmpty(item.Url))
            {
                return false;
            }
            if (IsOpen(m_learnDialog))
            {
                m_learnDialog.Close();
            }
            m_learnDialog = new LearnDialog(item.Url, item.Title);
            m_learnDialog.Closed += (sender, e) => m_learnDialog = null;
            ShowModeless(m_learnDialog);
            return true;
        }

        public void Help()
        {
            ShowHelp(null);
        }

        public void ShowHelp()
        {
            ShowHelp(null);
        }

        /// <summary>
        /// Starts the help viewer installed beside the program at the topic (its start page
        /// without one), in the user's language and the program's colour scheme.
        /// </summary>
        public void ShowHelp(string topic)
        {
            string viewer = Path.Combine(App.InstallationDirectory, "Help.exe");
            if (!File.Exists(viewer))
            {
                ShowError(App.Name, StringResources.HelpCannotStartCaption);
                return;
            }
            string[] arguments =
            {
                App.Name,
                StringResources.FailedToLaunchBrowser,
                Path.Combine(App.InstallationDirectory, "Help"),
                "index.html",
                App.ResourcesDirectory,
                App.ApplicationDataDirectory,
                App.FullPath,
                CultureInfo.CurrentUICulture.Name,
                App.GetService<ISchemeService>()?.ActiveScheme?.SchemeName ?? string.Empty,
                topic ?? string.Empty
            };
            ProcessStartInfo startInfo = new ProcessStartInfo(viewer) { UseShellExecute = false };
            foreach (string argument in arguments)
            {
                startInfo.ArgumentList.Add(argument);
            }
            try
            {
                Process.Start(startInfo);
            }
            catch (Win32Exception)
            {
                ShowError(App.Name, StringResources.HelpCannotStartCaption);
            }
        }

        /// <summary>
        /// Spotlight search stays open until it is closed; a second call brings it to the front.
        /// </summary>
        public void ShowSpotlightSearch()
        {
            if (!IsOpen(m_spotlightSearch))
            {
                m_spotlightSearch = new Velmelia.Affinity.UI.Dialogs.SpotlightSearch.SpotlightSearch();
                m_spotlightSearch.Closed += (sender, e) => m_spotlightSearch = null;
            }
            ShowModeless(m_spotlightSearch);
        }

        #endregion

        #region Scripts

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RunModalScriptedDialog(ScriptedDialogDataSource source)
        {
            return ShowModal(new ScriptedDialog(source));
        }

        /// <summary>
        /// Scripts are edited on the script editor page of the studio, which opens the document in
        /// a tab of its own.
        /// </summary>
        public void EditScriptInTabbedEditor(ScriptDocument document)
        {
            App.GetService<IPageService>().ShowStudioPage(PageIds.ScriptEditorPage);
            (App.GetService<PageService>()[typeof(Velmelia.Affinity.UI.Studio.ScriptEditorPage)] as Velmelia.Affinity.UI.Studio.ScriptEditorPage)?.EditScript(document);
        }

        public void ReloadScriptInTabbedEditor(uint leafUid)
        {
            App.GetService<IPageService>().ShowStudioPage(PageIds.ScriptEditorPage);
            (App.GetService<PageService>()[typeof(Velmelia.Affinity.UI.Studio.ScriptEditorPage)] as Velmelia.Affinity.UI.Studio.ScriptEditorPage)?.ReloadScript(leafUid);
        }

        /// <summary>
        /// The name, description and category given, or null when the user cancelled.
        /// </summary>
        public ScriptDetailsResult ShowScriptDetailsDialog(string caption, string confirmText, string initialName, string initialDescription, List<WritableScriptCategory> categories, int preferredCategoryIndex)
        {
            ScriptDetailsDialog dialog = new ScriptDetailsDialog(caption, confirmText, initialName, initialDescription, categories, preferredCategoryIndex);
            return ShowModal(dialog) ? new ScriptDetailsResult(dialog.ScriptName, dialog.ScriptDescriptionText, dialog.SelectedCategoryIndex) : null;
        }

        public void ShowScriptingOptions()
        {
            ShowPreferencesDialog(typeof(Velmelia.Affinity.UI.Dialogs.Preferences.PrefScriptingPage));
        }

        #endregion

        #region Shortcuts

        /// <summary>
        /// The names of the commands that the shortcut is already given to, one a line; empty when
        /// it is free.
        /// </summary>
        public string GetShortcutConflicts(IShortcut shortcut)
        {
            Workspace workspace = App.GetService<IWorkspaceOwnerService>().CurrentWorkspace as Workspace;
            if (shortcut == null || workspace == null)
            {
                return string.Empty;
            }
            WorkspaceShortcuts shortcuts = workspace.Shortcuts;
            IEnumerable<string> names = shortcuts.Commands.Concat(shortcuts.GlobalCommands)
                .Where(each => each.Key == shortcut.Key && each.Char == (char)shortcut.Character && each.ModifierKeys == shortcut.ModifierKeys && each.Extended == shortcut.Extended)
                .Select(each => GetCommandText(each.CommandType))
                .Distinct();
            return string.Join(Environment.NewLine, names);
        }

        /// <summary>
        /// The text of the registered command of the type, or the type's name when none is
        /// registered.
        /// </summary>
        private static string GetCommandText(Type commandType)
        {
            Velmelia.Interop.Persona.Commands.Command command = App.GetService<ICommandService>().Commands.FirstOrDefault(each => each.GetType() == commandType);
            return command != null && !string.IsNullOrEmpty(command.Text) ? command.Text : commandType.Name;
        }

        public IShortcut CreateShortcut(Key key, ModifierKeys mod)
        {
            return new Shortcut(key, mod, false);
        }

        #endregion

        #region Studio and options

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowMacroSelectLayerDialog(MacroSelectLayerDataSource dataSource)
        {
            return ShowModal(new MacroSelectLayerDialog(dataSource));
        }

        public void ShowPreflightPage()
        {
            App.GetService<IPageService>().ShowStudioPage(PageIds.PreflightPage);
        }

        /// <summary>
        /// Hides the preflight page when it is in front, otherwise shows it.
        /// </summary>
        public void TogglePreflightPage()
        {
            IPageService pageService = App.GetService<IPageService>();
            if (pageService.IsStudioPageVisible(PageIds.PreflightPage) && pageService.IsStudioPageSelected(PageIds.PreflightPage))
            {
                pageService.HideStudioPage(PageIds.PreflightPage);
            }
            else
            {
                pageService.ShowStudioPage(PageIds.PreflightPage);
            }
        }

        /// <summary>
        /// The program holds no studio presets manager.
        /// </summary>
        public void ShowManageStudioPresetsDialog()
        {
        }

        /// <summary>
        /// The program holds no assistant options dialog.
        /// </summary>
        public void ShowAssistantOptions()
        {
        }

        public void ShowDevelopAssistantOptions()
        {
            (App.GetService<IPanelService>() as PanelService)?.ShowDevelopAssistantManager();
        }

        /// <summary>
        /// The program holds no machine learning options dialog.
        /// </summary>
        public void ShowMachineLearningOptions()
        {
        }

        public void ShowSyncStudiosDialog(SyncStudiosDataSource dataSource)
        {
            ShowModal(new SyncStudiosDialog(dataSource));
        }

        /// <summary>
        /// A popup at the placement target whose content is the data source, drawn by the named
        /// template of the application's resources.
        /// </summary>
        public void ShowFrameworkPopup(UIElement placementTarget, PlacementMode placementMode, Point pt, object dataSource, string contentTemplate)
        {
            ContentControl content = new ContentControl
            {
                Content = dataSource,
                ContentTemplate = string.IsNullOrEmpty(contentTemplate) ? null : App.TryFindResource(contentTemplate) as DataTemplate
            };
            OpenPopup(placementTarget, placementMode, pt, content);
        }

        /// <summary>
        /// Opens a popup of the content, closing the one opened before; it closes when the user
        /// clicks elsewhere. The placement target is the main window when none is given.
        /// </summary>
        private Popup OpenPopup(UIElement placementTarget, PlacementMode placementMode, Point offset, UIElement content)
        {
            if (m_popup != null)
            {
                m_popup.IsOpen = false;
            }
            Popup popup = new Popup
            {
                PlacementTarget = placementTarget ?? Owner,
                Placement = placementMode,
                HorizontalOffset = offset.X,
                VerticalOffset = offset.Y,
                StaysOpen = false,
                AllowsTransparency = true,
                Child = content
            };
            popup.Closed += (sender, e) =>
            {
                if (m_popup == popup)
                {
                    m_popup = null;
                }
            };
            m_popup = popup;
            popup.IsOpen = true;
            return popup;
        }

        #endregion
    }
}
