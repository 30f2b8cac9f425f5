using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Media;
using Velmelia.Affinity;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;

namespace Publisher
{
    internal partial class Application : Velmelia.Affinity.Application
    {
        /// <summary>
        /// WPF needs the UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            new Application().RunSingleInstance();
        }

        /// <summary>
        /// <para>
        /// The current application, for convenience, you should generally IGNORE
        /// this object oriented approach to the global environment, instead you
        /// should be using the services provided by the Persona interop, as they
        /// will be mockable and thus testable.
        /// </para>
        ///
        /// <para>
        /// It's here as there are a limited number of places where there will
        /// be no workaround.
        /// </para>
        /// </summary>
        public static new Application Current => (Application) System.Windows.Application.Current;
        
        /// <summary>
        /// The application should be able to find it's splash image relying only
        /// on itself and the content provided. (If there have been a lot of changes
        /// since ver 1.0 to that though please feel free to update this readme!).
        /// 
        /// The format is:
        ///   {ASSEMBLY_ROOT_DIR}/{STRING_RETURNED_HERE}
        /// </summary>
        /// <returns>Where to find the splash.</returns>
        public override string GetSplashImagePath()
        {
            // The path is relative to the assembly root directory and uses forward slashes.
            return "resources/images/splash.imageset/publisher_macos_splash.png";
        }

        /// <summary>
        /// The application should be able to find it's licence flow background
        /// image relying only on itself and the content provided. (If there have
        /// been a lot of changes since ver 1.0 to that though please feel free
        /// to update this readme!).
        ///
        /// The format is:
        ///   {ASSEMBLY_ROOT_DIR}/{STRING_RETURNED_HERE}
        /// </summary>
        /// <returns>Where to find the licence flow background image.</returns>
        public override string GetLicenceFlowBackgroundImagePath()
        {
            // Relative to the assembly root directory, like the splash image path.
            return "resources/images/LicenceFlowBackground.imageset/publisher_licencebg.png";
        }

        protected override void InitialiseServices(ServiceManager services)
        {
            // The base services are registered first, so this method can add to them and look them
            // up.
            base.InitialiseServices(services);
            services.AddService<IWorkspaceProviderService>(new WorkspaceProviderService(new List<Workspace>
            {
                new LayoutWorkspace(),
                new VectorWorkspace(),
                new PhotoWorkspace()
            })
            {
                // The develop workspace is assigned on its own and is not one of the three listed
                // workspaces.
                DevelopWorkspace = new DevelopWorkspace()
            });
            // Registers this assembly with the image service so images packed in it can be found.
            services.GetService<IImageService>().RegisterAssembly(Assembly.GetExecutingAssembly());
        }

        protected override void SetDefaultSettings(ISettingsService settingsService)
        {
            base.SetDefaultSettings(settingsService);
            
            // Set some defaults
            IDocumentSettings documentSettings = settingsService.GetSettings<IDocumentSettings>();
            // Defaults are written only when nothing was loaded, so a user's saved values are
            // never overwritten. Base defaults are set first and the Publisher ones follow them.
            if (!documentSettings.IsLoaded)
            {
                NewDocumentDataSource.GetPublisherDefaults(documentSettings);
            }
            UserInterfaceSettings uiSettings = settingsService.GetSettings<UserInterfaceSettings>();
            if (!uiSettings.IsLoaded)
            {
                // New fill flyouts default to the CMYK8 type model on first run.
                uiSettings.FillFlyoutDefaultTypeModel = TypeModel.CMYK8;
                uiSettings.AutoCommitFilters = true;
            }
            SnappingSettings snappingSettings = settingsService.GetSettings<SnappingSettings>();
            if (!snappingSettings.IsLoaded)
            {
                snappingSettings.SnappingEnabled = true;
                // Only the snapping settings are applied here; the other defaults are just
                // assigned.
                snappingSettings.Apply();
            }
        }

        /// <summary>
        /// Fixed capabilities follow; they do not change with the current workspace.
        /// </summary>
        public override bool AllowsAdvancedHistory => false;
        
        public override bool AllowsArtboards
        {
            get
            {
                // Read again on every access, so the answer follows workspace switches. It is
                // false when no workspace is current.
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.AllowsArtboards(false);
            }
        }

        public override bool AllowsMultipleSpreads => true;

        public override bool AllowsMultiPageSpreads => true;

        public override bool AllowsLinkedImages => true;

        public override bool AllowsBleed => true;

        public override bool AllowsVectoralExport => true;

        public override bool AllowsVectorInStock => true;
        
        public override bool CanCreatePathText
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.CanCreatePathText(false);
            }
        }
        
        public override bool CanCreateTextColumns
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.CanCreateTextColumns(false);
            }
        }
        
        public override bool ShouldIncludeImagesInDocumentOpen => true;
        
        public override bool ShouldIncludeBooksInDocumentOpen => true;

        public override bool CanSaveOverPSD => true;

        public override bool PreferEMFPaste => true;

        public override bool CanEditInPhoto => true;

        public override bool CanEditInDesigner => true;
        public override bool CanEditInPublisher => false;

        /// <summary>
        /// This depends on whether the registered PhotoWorkspace is available, not on the current
        /// workspace.
        /// </summary>
        public override bool HasAdjustmentLayerPresets => GetService<IWorkspaceProviderService>().GetWorkspace<PhotoWorkspace>().IsAvailable;

        public override bool AllowsGridPlanes
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.AllowsGridPlanes(false);
            }
        }

        public override bool ImportsImagesAsRaster => false;

        public override bool LoadRAWAsLinear => false;

        public override bool ExposeHistorySnapshots
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.ExposeHistorySnapshots(false);
            }
        }

        public override bool PreferPixelSelections
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.PrefersPixelSelections(false);
            }
        }

        public override bool PreferLayerCheckerboardBackground => false;

        public override bool PreferToAvoidEmptySelections => false;

        public override bool PreferNoLineStyles => false;

        public override bool PreferMultipleSpreads => true;

        public override bool SupportsPreflight => true;

        public override bool SupportsPSDSmartObjects => false;

        public override bool PreferChildAdjustments => true;

        public override bool ShouldGenerateHistograms
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.ShouldGenerateHistograms(false);
            }
        }
        
        public override bool SupportsRetrospectivePageSetup => true;

        /// <summary>
        /// Both conditions must hold: the base capability and a studio link to Designer.
        /// </summary>
        public override bool SupportsMachineLearning => CanSupportMachineLearning && GetService<InteropService>().StudioLinkAvailable(ProductID.Designer);

        public override bool SupportsMachineLearningModelsConfig => CanSupportMachineLearningModelsConfig;

        public override bool SupportsPhotoshopPlugins => false;

        public override bool SupportsAssociatedTool => true;

        public override bool SupportsMacros => false;

        public override bool SupportsVectorBrushes => false;

        public override bool SupportsAdjustmentPresets => false;

        public override bool SupportsUserLensProfiles => false;

        public override bool AllowAdvancedTextFormatting => true;

        public override bool SupportsPreviewMode => true;

        public override ViewModelType DefaultViewModel => ViewModelType.Draft;

        public override PageType DefaultPageType => PageType.Facing;

        public override bool AllowTextRuler
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                // This passes true, where the other workspace queries pass false. It still answers
                // false when there is no current workspace.
                return workspace != null && workspace.AllowTextRuler(true);
            }
        }
        
        public override bool AllowTextFramePanel
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                // Passes true, like AllowTextRuler, and answers false when there is no current
                // workspace.
                return workspace != null && workspace.AllowTextFramePanel(true);
            }
        }

        public override bool AllowTableText
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                // Unlike the other workspace queries, this answers true when there is no current
                // workspace, so table text is allowed before any workspace exists.
                return workspace == null || workspace.AllowTableText(true);
            }
        }

        public override bool AllowPictureFrames => true;

        public override bool AllowViewRotation
        {
            get
            {
                IWorkspace workspace = GetService<IWorkspaceOwnerService>().CurrentWorkspace;
                return workspace != null && workspace.AllowViewRotation(false);
            }
        }
        
        /// <summary>
        /// Export is checked again on every read and depends on a studio link to Photo, while
        /// import depends on the DWG licence (Application.DwgImportAndUrls.cs).
        /// </summary>
        public override bool AllowDwgExport => GetService<InteropService>().StudioLinkAvailable(ProductID.AffinityPhoto);

        /// <summary>
        /// Whether we can use layer live filters
        /// </summary>
        public override bool SupportsLiveFilters => false;

        /// <summary>
        /// Whether we can create new layer live masks (and use existing ones if we are building)
        /// </summary>
        public override bool SupportsLiveMasks => false;
        
                /// <summary>
        /// Whether we can create new layer deform groups (and use existing ones if we are building)
        /// </summary>
        public override bool SupportsDeformGroups => false;
        
        /// <summary>
        /// The extension is given without a leading dot.
        /// </summary>
        public override string ApplicationExtension => "afpub";
        
        public override string ApplicationId => "com.example.affinitypublisher";

        public override string BaseHelpDirectoryName => "PublisherHelp";

        /// <summary>
        /// Static, so it is created once per type and bound to this assembly's resources.
        /// </summary>
        private static ResourceManager localResourceManager = new ResourceManager(typeof(Application).Assembly);

        /// <summary>
        /// Asks for the icon at size 32.
        /// </summary>
        public override ImageSource Icon => localResourceManager.GetIconSource("Publisher.ico", 32);
        
        public override string Version => Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
        public override string FullVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public override string FullPath => Assembly.GetExecutingAssembly().Location;

        /// <summary>
        /// Unlike the URLs below, this one is not read from m_config.
        /// </summary>
        protected override string DirectPurchaseUrlDefault => "https://go.example/BuyPublisher";
        /// <summary>
        /// These URLs are looked up in m_config by the key shown, with the literal given as the
        /// second argument.
        /// </summary>
        public override string TutorialsUrl => m_config.GetString("TutorialsUrl", "https://go.example/Publisher2Tuts");
        public override string LearningPortalUrl => m_config.GetString("LearningPortalUrl", "https://go.example/LearnPublisher");
        public override string QuickStartUrl => m_config.GetString("QuickStartUrl", "https://go.example/Publisher2QS");
        public override string WhatsNewUrl => m_config.GetString("WhatsNewUrl", "https://news.example/whats-new-v2-win-publisher");
        public override string CreateSessionsUrl => m_config.GetString("CreateSessionsUrl", "https://go.example/PublisherCS");

        public override ProductID GetProductID()
        {
            return ProductID.AffinityPublisher;
        }
    }
}
