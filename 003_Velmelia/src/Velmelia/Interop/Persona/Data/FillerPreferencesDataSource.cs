/*
 * Backs a filler-text preferences view: a language list with a selection, the filler text, an
 * enabled flag and three commands. Update re-resolves the selection against the list and raises a
 * document change. Both the constructor and the SelectedLanguage setter go through Update, so
 * after either one the stored selection is a member of the list, or null when the list is empty.
 */
using Velmelia.Interop.Persona.Commands;
using System;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data {
    public partial class FillerPreferencesDataSource : DataSource {

        public FillerPreferencesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider) {
            // If building the collection, the commands or the first Update throws, the half-built
            // object is disposed before the exception is rethrown.
            try {
                m_Languages = new ObservableCollection<LanguageViewModel>();
                m_saveAsDefaultCommand = new DelegateCommand(OnSaveAsDefault, CanSaveAsDefault);
                m_revertToDefaultCommand = new DelegateCommand(OnRevertToDefault, CanRevertToDefault);
                m_factoryResetCommand = new DelegateCommand(OnFactoryReset);

                // The list is still empty here, so this first Update leaves SelectedLanguage null.
                Update();
            }
            catch {
                Dispose(true);
                throw;
            }
        }

        protected ObservableCollection<LanguageViewModel> m_Languages = null;
        public virtual ObservableCollection<LanguageViewModel> Languages {
            get { return m_Languages; }
        }

        protected LanguageViewModel m_SelectedLanguage = null;
        public virtual LanguageViewModel SelectedLanguage {
            get { return m_SelectedLanguage; }
            set {
                if (!object.Equals(m_SelectedLanguage, value)) {
                    // Update may replace the assigned value: with languages [A, B], assigning C or
                    // null leaves A selected. PropertyChanged fires after that, so listeners read
                    // the resolved selection.
                    m_SelectedLanguage = value;
                    Update();
                    OnPropertyChanged("SelectedLanguage");
                }
            }
        }
        protected void OnSelectedLanguageChanged() {
            Update();
        }

        protected string m_fillerText = null;
        public virtual string FillerText {
            get { return m_fillerText; }
            set {
                // Strings compare by value here, so assigning an equal string raises nothing.
                if (m_fillerText != value) {
                    m_fillerText = value;
                    OnFillerTextChanged();
                    OnPropertyChanged("FillerText");
                }
            }
        }

        protected string m_promptString = null;
        public virtual string PromptString {
            get { return m_promptString; }
        }

        protected DelegateCommand m_saveAsDefaultCommand = null;
        public virtual DelegateCommand SaveAsDefaultCommand {
            get { return m_saveAsDefaultCommand; }
        }

        protected DelegateCommand m_revertToDefaultCommand = null;
        public virtual DelegateCommand RevertToDefaultCommand {
            get { return m_revertToDefaultCommand; }
        }

        protected DelegateCommand m_factoryResetCommand = null;
        public virtual DelegateCommand FactoryResetCommand {
            get { return m_factoryResetCommand; }
        }

        protected bool m_isEnabled = false;
        public virtual bool IsEnabled {
            get { return m_isEnabled; }
            set {
                // IsEnabled only raises PropertyChanged; it runs no hook and does not call Update.
                if (m_isEnabled != value) {                    
                    m_isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// The chosen language as the list holds it; a language the list lacks, or none, gives the
        /// list's first language, and an empty list gives none.
        /// </summary>
        protected LanguageViewModel ResolveSelectedLanguage(ObservableCollection<LanguageViewModel> languages, LanguageViewModel selected) {
            if (languages == null || languages.Count == 0)
                return null;
            // IndexOf matches by Equals, so an equal but distinct view model still resolves to the
            // list's own instance.
            int index = selected != null ? languages.IndexOf(selected) : -1;
            return languages[index >= 0 ? index : 0];
        }

        protected void Update() {
            m_SelectedLanguage = ResolveSelectedLanguage(m_Languages, m_SelectedLanguage);
            OnDocumentChanged();
        }

    }

}
