/*
 * Backs a Studio page where the user enters a prompt and picks a generation type, model, style,
 * aspect and image count, then starts a WelvilorAI generation in the current document view. The
 * page is its own DataContext. The constructor sets defaults, creates GenerateCommand and
 * subscribes to the document view service and InteropService. PopulateModels reloads the model
 * list when the type changes, and ValidateModelControls derives the count limit and control flags
 * from the selected model. Generate hands the request to GenerateImageDataSource and sets IsBusy;
 * service notifications, a view change or hiding the page clear it again.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Data.WelvilorAI;
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static Velmelia.Interop.Persona.Data.WelvilorAI.GenerateImageDataSource;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// A Studio page for generating a WelvilorAI image from a text prompt
    /// </summary>
    public partial class GenerateImagePage : Border, INotifyPropertyChanged
    {
        /// <summary>
        /// Each read creates a new command that shows the application's WelvilorAI disclaimer
        /// report URL through IUserInterfaceService.
        /// </summary>
        public DelegateCommand ReportIssueCommand
        {
            get { return new DelegateCommand(o => OnReportIssue(o)); }
        }

        private void OnReportIssue(object parameter)
        {
            Application.Current.GetService<IUserInterfaceService>().ShowBrowser(Application.Current.WelvilorAIDisclaimerReportUrl, Application.Current.Name);
        }

        public DelegateCommand GenerateCommand { get; private set; }

        private string m_generatePrompt;
        /// <summary>
        /// A prompt change re-evaluates GenerateCommand, because CanGenerate rejects an empty
        /// prompt.
        /// </summary>
        public string GeneratePrompt
        {
            get { return m_generatePrompt; }
            set
            {
                if (m_generatePrompt != value)
                {
                    m_generatePrompt = value;
                    OnPropertyChanged("GeneratePrompt");
                    GenerateCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private GenerationType m_generationType;
        /// <summary>
        /// A new type reloads the model list, since the list is fetched per GenerationType and the
        /// selected index must be reset to match it.
        /// </summary>
        public GenerationType GenerationType
        {
            get { return m_generationType; }
            set
            {
                if (m_generationType != value)
                {
                    m_generationType = value;
                    OnPropertyChanged("GenerationType");
                    PopulateModels();
                }
            }
        }

        /// <summary>
        /// Unlike the other settings, this property and GenerationAspect raise no PropertyChanged,
        /// so a change made in code does not refresh bindings.
        /// </summary>
        public GenerationStyle GenerationStyle { get; set; }

        public TextToImageAspect GenerationAspect { get; set; }

        private int m_imageCount;
        public int ImageCount
        {
            get { return m_imageCount; }
            set
            {
                if (m_imageCount != value)
                {
                    m_imageCount = value;
                    OnPropertyChanged("ImageCount");
                }
            }
        }

        /// <summary>
        /// Computed on every read from the current view's tool. Bindings only refresh when
        /// DocumentViewService_CurrentViewChanged raises HasDocument.
        /// </summary>
        public bool HasDocument
        {
            get { return GetCurrentTool() != null; }
        }

        private bool m_busy;
        /// <summary>
        /// Setting it re-evaluates GenerateCommand, so the command stays disabled while a request
        /// is in flight.
        /// </summary>
        public bool IsBusy
        {
            get { return m_busy; }
            set
            {
                if (m_busy != value)
                {
                    m_busy = value;
                    OnPropertyChanged("IsBusy");
                    GenerateCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Index into m_models and m_modelStrings. PopulateModels fills both lists in the same
        /// loop, so one index names the same model in each.
        /// </summary>
        private int m_selectedModel;
        private List<TextToImageModelProperties> m_models = new List<TextToImageModelProperties>();
        private List<string> m_modelStrings = new List<string>();
        private string m_selectedModelTooltip;
        private int m_maxImageCount;
        private bool m_imageCountEnabled;
        private bool m_aspectEnabled;
        private bool m_styleEnabled;
        private bool m_referenceImageEnabled;

        public GenerateImagePage()
        {
            InitializeComponent();

            DataContext = this;

            IsVisibleChanged += GenerateImagePage_IsVisibleChanged;

            // Fallback count. If the model list is empty, ValidateModelControls returns early and
            // 4 stays; otherwise the selected model's DefaultImageCount replaces it.
            ImageCount = 4;
            GenerationType = GenerationType.Image;
            GenerationStyle = GenerationStyle.Art;

            // Created before anything sets GeneratePrompt or IsBusy, whose setters call
            // GenerateCommand.RaiseCanExecuteChanged and would find no command earlier.
            GenerateCommand = new DelegateCommand(Generate, CanGenerate);

            // The setter only runs ValidateModelControls when 0 differs from the current index.
            // The PopulateModels call below then reselects the list's default.
            SelectedModel = 0;

            IDocumentViewService docViewSvc = Application.Current.GetService<IDocumentViewService>();
            docViewSvc.CurrentViewChanged += DocumentViewService_CurrentViewChanged;

            InteropService interop = Application.Current.GetService<InteropService>();
            interop.GenerationsChangedNotification += Isvc_GenerationsChangedNotification;
            interop.RemoteInferenceEndedNotification += Isvc_RemoteInferenceEndedNotification;
            interop.PromptEnhancedNotification += Isvc_PromptEnhancedNotification;

            // Runs unconditionally, because assigning GenerationType.Image above skips
            // PopulateModels when the field already holds that value.
            PopulateModels();
        }

        /// <summary>
        /// Fetched from GenerateImageDataSource on every read rather than cached.
        /// </summary>
        public string InferenceIcon => GenerateImageDataSource.GetInferenceIcon();

        private void PopulateModels()
        {
            m_models = GenerateImageDataSource.GetModelList(GenerationType);
            m_modelStrings = new List<string>(m_models.Count);

            // Picks the last model flagged IsDefault, or index 0 if none is flagged. For example,
            // with models A, B (default) and C (default), the selection becomes 2.
            int selectedIndex = 0;
            for (int i = 0; i < m_models.Count; i++)
            {
                m_modelStrings.Add(m_models[i].Name);
                if (m_models[i].IsDefault)
                    selectedIndex = i;
            }
            OnPropertyChanged("ModelStrings");

            // Writes the field directly and validates explicitly, because the SelectedModel setter
            // skips validation when the index is unchanged. The same index may now point at a
            // model of a different type.
            m_selectedModel = selectedIndex;
            ValidateModelControls();

            OnPropertyChanged("SelectedModel");
        }

        private void ValidateModelControls()
        {
            // Returns early for an empty list or an index of -1 or past the end, leaving the
            // previous limit and flags as they were.
            if (m_models == null || m_selectedModel < 0 || m_selectedModel >= m_models.Count)
                return;

            TextToImageModelProperties selectedModel = m_models[m_selectedModel];

            bool isText2Vector = GenerationType == GenerationType.Vector;
            bool isText2Texture = GenerationType == GenerationType.Texture;

            m_maxImageCount = selectedModel.MaxImageCount;
            // Goes through the setter so ImageCount announces itself. The other values are written
            // to fields and announced together below.
            ImageCount = selectedModel.DefaultImageCount;

            m_aspectEnabled = selectedModel.SupportsAspectRatios;
            // Style needs both model support and the plain image type. For example, a model that
            // supports styles still gets StyleEnabled and ImageCountEnabled false under Vector.
            m_styleEnabled = selectedModel.SupportsStyles && !isText2Vector && !isText2Texture;
            m_imageCountEnabled = !isText2Vector && !isText2Texture;

            m_selectedModelTooltip = selectedModel.Tooltip;

            OnPropertyChanged("MaxImageCount");
            OnPropertyChanged("ImageCountEnabled");
            OnPropertyChanged("AspectEnabled");
            OnPropertyChanged("StyleEnabled");
            OnPropertyChanged("ReferenceImageEnabled");
            OnPropertyChanged("SelectedModelTooltip");
        }

        public List<string> ModelStrings
        {
            get => m_modelStrings;
            set
            {
                if (m_modelStrings != value)
                {
                    m_modelStrings = value;
                    OnPropertyChanged("ModelStrings");
                }
            }
        }

        public int SelectedModel
        {
            get => m_selectedModel;
            set
            {
                // Only a real change re-derives the controls, so rebinding the same index does not
                // reset the user's image count to the model default.
                if (m_selectedModel != value)
                {
                    m_selectedModel = value;

                    OnPropertyChanged("SelectedModel");

                    ValidateModelControls();
                }
            }
        }

        public string SelectedModelTooltip
        {
            get => m_selectedModelTooltip;
            set
            {
                if (m_selectedModelTooltip != value)
                {
                    m_selectedModelTooltip = value;
                    OnPropertyChanged("SelectedModelTooltip");
                }
            }
        }

        public int MaxImageCount
        {
            get => m_maxImageCount;
            set
            {
                if (m_maxImageCount != value)
                {
                    m_maxImageCount = value;
                    OnPropertyChanged("MaxImageCount");
                }
            }
        }

        public bool ImageCountEnabled
        {
            get => m_imageCountEnabled;
            set
            {
                if (m_imageCountEnabled != value)
                {
                    m_imageCountEnabled = value;
                    OnPropertyChanged("ImageCountEnabled");
                }
            }
        }

        public bool AspectEnabled
        {
            get => m_aspectEnabled;
            set
            {
                if (m_aspectEnabled != value)
                {
                    m_aspectEnabled = value;
                    OnPropertyChanged("AspectEnabled");
                }
            }
        }

        public bool StyleEnabled
        {
            get => m_styleEnabled;
            set
            {
                if (m_styleEnabled != value)
                {
                    m_styleEnabled = value;
                    OnPropertyChanged("StyleEnabled");
                }
            }
        }

        public bool ReferenceImageEnabled
        {
            get => m_referenceImageEnabled;
            set
            {
                if (m_referenceImageEnabled != value)
                {
                    m_referenceImageEnabled = value;
                    OnPropertyChanged("ReferenceImageEnabled");
                }
            }
        }

        private void GenerateImagePage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hiding the page drops the busy state, so the command is usable again when the page
            // is shown, whether or not a completion notification arrived.
            if (!IsVisible)
            {
                // if we're not visible, clear the busy state
                IsBusy = false;
            }
        }

        /// <summary>
        /// Any change to the generations ends the busy state; the handler does not check which
        /// request caused it.
        /// </summary>
        private void Isvc_GenerationsChangedNotification(object sender, GenerationsChangedNotificationEventArgs e)
        {
            IsBusy = false;
        }

        /// <summary>
        /// Likewise, any remote inference ending clears IsBusy without checking which request it
        /// belonged to.
        /// </summary>
        private void Isvc_RemoteInferenceEndedNotification(object sender, RemoteInferenceEndedNotificationEventArgs e)
        {
            IsBusy = false;
        }

        private void Isvc_PromptEnhancedNotification(object sender, PromptEnhancedNotificationEventArgs e)
        {
            // The enhanced text only replaces the prompt if the prompt still equals the one that
            // was enhanced, so edits made in the meantime are kept.
            if (m_generatePrompt == e.OldPrompt)
            {
                m_generatePrompt = e.EnhancedPrompt;
                OnPropertyChanged("GeneratePrompt");
            }
        }

        private void DocumentViewService_CurrentViewChanged(object sender, DocumentViewEventArgs e)
        {
            // A new view may have no tool, so busy is cleared and both HasDocument and the
            // command's CanExecute are raised again.
            IsBusy = false;
            OnPropertyChanged("HasDocument");
            GenerateCommand.RaiseCanExecuteChanged();
        }

        private bool CanGenerate(object param)
        {
            // All three conditions must hold: a tool in the current view, a non-empty prompt and
            // no request in flight.
            return HasDocument && !string.IsNullOrEmpty(m_generatePrompt) && !IsBusy;
        }

        private void Generate(object param)
        {
            // Each type uses a different data source call. IsBusy is set only when that call
            // returns true, so a refused request leaves the command enabled, and a type not listed
            // here does nothing.
            if (GenerationType == GenerationType.Image)
            {
                if (GenerateImageDataSource.AddGenerativeRasterNodeWithTool(SelectedModel, GenerationAspect, GeneratePrompt,
                    ImageCount, GenerationStyle, GetCurrentTool()))
                {
                    IsBusy = true;
                }
            }
            else if (GenerationType == GenerationType.Vector)
            {
                // Vector generation passes only the aspect, the prompt and the tool; model, count
                // and style are not sent.
                if (GenerateImageDataSource.AddGenerativeVectorNodeWithTool(GenerationAspect, GeneratePrompt, GetCurrentTool()))
                {
                    IsBusy = true;
                }
            }
            else if (GenerationType == GenerationType.Texture)
            {
                // Texture generation passes the model, the prompt and the tool; aspect, count and
                // style are not sent.
                if (GenerateImageDataSource.AddGenerativeModelNodeWithTool(SelectedModel, GeneratePrompt, GetCurrentTool()))
                {
                    IsBusy = true;
                }
            }
        }

        private IDocumentView GetCurrentView()
        {
            // Returns null when the service or its current view is missing. GetCurrentTool,
            // HasDocument and CanGenerate all build on this.
            IDocumentViewService docViewSvc = Application.Current.GetService<IDocumentViewService>();
            if (docViewSvc == null)
            {
                return null;
            }
            return docViewSvc.CurrentView;
        }

        private Tool GetCurrentTool()
        {
            return GetCurrentView() == null ? null : GetCurrentView().Tool;
        }

        /// <summary>
        /// Class realization of INotifyPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
