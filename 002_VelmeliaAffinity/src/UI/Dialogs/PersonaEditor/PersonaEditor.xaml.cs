/*
 * Runs the persona editor dialog, whose view model holds three customisation pages, selects one
 * and keeps them in step with the current workspace. When the workspace switches, each page's Exit
 * then Init runs again. The selected page decides which customising mode the main window shows. On
 * close, Exit unsubscribes and resets the window, then Accept commits the selected page and saves
 * workspaces.
 */
namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
	using Velmelia.Affinity.UI.Controls;
	using Velmelia.Affinity.Workspaces;
	using Velmelia.Interop.Persona.Services;
	using Velmelia.Interop.Persona.Workspaces;
	using Velmelia.Windows;
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;

    public class PersonaEditorViewModel: NotifyPropertyChanged
    {
        /// <summary>
        /// Both services are looked up from the application on every access rather than cached.
        /// </summary>
        public IWorkspaceOwnerService OwnerService { get { return Velmelia.Affinity.Application.Current.GetService<IWorkspaceOwnerService>(); } }
        public IWorkspaceProviderService ProviderService { get { return Velmelia.Affinity.Application.Current.GetService<IWorkspaceProviderService>(); } }
        public List<IWorkspace> AllWorkspaces { get { return ProviderService.AllWorkspaces; } }

        public Workspace OriginalWorkspace { get; set; }
        public Workspace Workspace
        {
            // The owner service's current workspace must be a Workspace, or this cast throws.
            get { return (Workspace)OwnerService.CurrentWorkspace; }
            set 
            {
                // Pages are re-initialised here directly; the change handler below runs ExitPages
                // before InitPages.
                OwnerService.CurrentWorkspace = value;
                OnPropertyChanged("Workspace");
                InitPages();
            }
        }

        public PersonaEditorViewModel(Type initialPage = null)
        {
            OwnerService.CurrentWorkspaceChanged += OwnerService_CurrentWorkspaceChanged;

            OriginalWorkspace = (Workspace)OwnerService.CurrentWorkspace;

            // Order matters: SetPage falls back to index 0, so CustomiseToolsPage is the default
            // page.
            Pages = new List<PersonaEditorPage> { new CustomiseToolsPage(), new CustomiseToolbarPage(), new CustomisePanelsPage() };
            InitPages();
            SetPage(initialPage);
        }

        private void OwnerService_CurrentWorkspaceChanged(object sender, WorkspaceChangedEventArgs e)
        {
            OnPropertyChanged("Workspace");
            // Each page is exited before being initialised again against the new workspace.
            ExitPages();
            InitPages();
        }

        public void Exit()
        {
            OwnerService.CurrentWorkspaceChanged -= OwnerService_CurrentWorkspaceChanged;
            ExitPages();

            // Reset the window back to the original toolbar and toolhost
            AffinityWindow w = (AffinityWindow)Application.Current.MainWindow;
            // Both customising flags are cleared, whichever page was selected.
            w.IsCustomisingToolbar = false;
            w.Toolhost.IsCustomising = false;
        }

        private List<PersonaEditorPage> m_pages;

        public List<PersonaEditorPage> Pages
        {
            get { return m_pages; }
            private set { m_pages = value; }
        }

        private PersonaEditorPage m_selectedPage;

        public PersonaEditorPage SelectedPage
        {
            get { return m_selectedPage; }
            set
            {
                // The main window flags are updated only when AssignAndNotify returns true.
                if (AssignAndNotify(ref m_selectedPage, value))
                {
                    OnSelectedPageChanged();
                }
            }
        }

        private void InitPages()
        {
            foreach (var page in Pages)
            {
                page.Init(this);
            }
        }

        private void ExitPages()
        {
            foreach (var page in Pages)
            {
                page.Exit(this);
            }
        }
        
        public void SetPage(Type tryPage)
        {
            // Find requested page
            PersonaEditorPage page = null;
            if (tryPage != null)
            {
                // Matching is on exact runtime type, so a subclass of the requested type is not
                // found; typeof(CustomisePanelsPage) selects the third page.
                page = Pages.Find(x => x.GetType() == tryPage);
            }

            // Failed to find page with that type, revert to default @ index 0
            if (page == null)
            {
                page = Pages[0];
            }
            SelectedPage = page;
        }
        
        public void Accept()
        {
            // Only the selected page's Accept runs; the current workspace is then reapplied and
            // all workspaces saved.
            SelectedPage.Accept();

            OwnerService.ReapplyCurrentWorkspace();
            ProviderService.SaveWorkspaces();
        }

        private void OnSelectedPageChanged()
        {
            AffinityWindow w = (AffinityWindow)Application.Current.MainWindow;

            // Toolbar customising is on only for CustomiseToolbarPage and tool customising only
            // for CustomiseToolsPage; CustomisePanelsPage turns both off.
            w.IsCustomisingToolbar = SelectedPage.GetType() == typeof(CustomiseToolbarPage);
            w.Toolhost.IsCustomising = SelectedPage.GetType() == typeof(CustomiseToolsPage);
        }
    }

    /// <summary>
    /// Interaction logic for PersonaEditor.xaml
    /// </summary>
    public partial class PersonaEditor : AffinityDialog
    {
        private PersonaEditorViewModel ViewModel
        {
            // The cast relies on DataContext still holding the view model set in the constructor.
            get { return (PersonaEditorViewModel)DataContext; }
        }

        public PersonaEditor(Type initialPage = null)
        {
			this.InitializeComponent();

            DataContext = new PersonaEditorViewModel(initialPage);
            Closed += PersonaEditor_Closed;
        }

        private void PersonaEditor_Closed(object sender, EventArgs e)
        {
            // Runs on every close, however the dialog was closed: Exit unsubscribes and resets the
            // window, then Accept commits and saves.
            ViewModel.Exit();
            ViewModel.Accept();
        }
    }

    /// <summary>
    /// All Pages derive from this.  Is inherently abstract; do not construct raw from this base class.
    /// </summary>
    public class PersonaEditorPage : Grid
    {
        public String Title { get; set; }

        public PersonaEditorPage()
        {
        }

        /// <summary>
        /// No-op hooks: Init runs at construction and on each workspace change, Exit before re-init
        /// and on editor exit, Accept only on the selected page.
        /// </summary>
        public virtual void Init(PersonaEditorViewModel vm)
        {

        }

        public virtual void Exit(PersonaEditorViewModel vm)
        {

        }

        public virtual void Accept()
        {
        }
    }
}
