using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.Reflection;
using Velmelia.Affinity;
using Velmelia.Affinity.Workspaces;

using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;

namespace Publisher
{
	/// <summary>
	/// Product profile for the publishing app. It supplies the workspaces, first-run defaults and
	/// the feature flags that the shared application base queries.
	/// </summary>
	internal class Application : Velmelia.Affinity.Application
	{
		/// <summary>
		/// The local resource manager for this app.
		/// </summary>
		private static ResourceManager localResourceManager = new ResourceManager( typeof( Application ).Assembly );

		/// <summary>
		/// Main entry point to Publisher
		/// </summary>
		[STAThread]
		private static void Main( string[] args)
		{
			// Create new application instance	
			new Application().RunSingleInstance();
		}

		/// <summary>
		/// Creates the application, registering DWG import when it is licensed
		/// </summary>
		private Application()
		{
			// Calls through AllowDwgImport, which checks the DWG licence, so the load procedure is
			// registered only for licensed installs and only once, at construction.
			if( AllowDwgImport )
			{
				RegisterDwgImportLoadProc();
			}
		}

		/// <summary>
		/// The cast throws if the running WPF application is not this type.
		/// </summary>
		public static Application Current
		{
			get { return (Application)System.Windows.Application.Current; }
		}

		public override string GetSplashImagePath()
		{
			return "resources/images/splash.imageset/afinity_publisher_splash_osx.png";
		}

		protected override void InitialiseServices( Velmelia.Interop.Persona.Services.ServiceManager services )
		{
			// Initialise the static services
			base.InitialiseServices( services );

			// Workspaces provided by this application
			List<Workspace> workspaces = new List<Workspace>
			{
				new LayoutWorkspace(),
				new VectorWorkspace(),
				new PhotoWorkspace()
			};

			// The list order decides the order in which the provider holds the layout, vector and
			// photo workspaces.
			WorkspaceProviderService workspaceProviderService = new WorkspaceProviderService( workspaces );
			// Registered after the base services, so GetService calls made by the flags below
			// depend on this having run.
			services.AddService<IWorkspaceProviderService>( workspaceProviderService );

			// Register the assembly with the image service
			IImageService imageServices = services.GetService<IImageService>();
			// Assumes the base initialisation has already registered an image service, and makes
			// this assembly's image resources resolvable.
			imageServices.RegisterAssembly( Assembly.GetExecutingAssembly() );
		}

		/// <summary>
		/// Sets the defaults settings that are used when no settings file for the application exists
		/// </summary>
		protected override void SetDefaultSettings( ISettingsService settingsService )
		{
			// The base defaults are applied first. Each group below is filled only when no
			// settings were loaded from file, so saved user choices are never overwritten.
			base.SetDefaultSettings( settingsService );

			//Document Settings
			IDocumentSettings documentSettings = settingsService.GetSettings<IDocumentSettings>();

			if( !documentSettings.IsLoaded )
			{
				NewDocumentDataSource.GetPublisherDefaults( documentSettings );
			}

			// UI settings
			UserInterfaceSettings uiSettings = settingsService.GetSettings<UserInterfaceSettings>();

			if( !uiSettings.IsLoaded )
			{
				uiSettings.FillFlyoutDefaultTypeModel = TypeModel.Full;
				uiSettings.AutoCommitFilters = true;
			}

			// Snapping settings
			SnappingSettings snappingSettings = settingsService.GetSettings<SnappingSettings>();

			if( !snappingSettings.IsLoaded )
			{
				snappingSettings.SnappingEnabled = true;
				// Only the snapping settings are applied explicitly after the defaults are set.
				snappingSettings.Apply();
			}
		}

		public override bool AllowsAdvancedHistory
		{
			get { return false; }
		}

		public override bool AllowsArtboards
		{
			get
			{
				// With no current workspace the answer is false. Each workspace-dependent flag
				// below asks the current workspace and passes its own default, so a workspace can
				// override it.
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowsArtboards( false ) ?? false;
			}
		}

		public override bool AllowsMultipleSpreads
		{
			get { return true; }
		}

		public override bool AllowsMultiPageSpreads
		{
			get { return true; }
		}

		public override bool AllowsLinkedImages
		{
			get { return true; }
		}

		public override bool AllowsBleed
		{
			get { return true; }
		}

		public override bool AllowsVectoralExport
		{
			get { return true; }
		}

		public override bool AllowsVectorInStock
		{
			get { return true; }
		}

		public override bool CanCreatePathText
		{
			get
			{
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.CanCreatePathText( false ) ?? false;
			}
		}

		public override bool CanCreateTextColumns
		{
			get
			{
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.CanCreateTextColumns( false ) ?? false;
			}
		}

		public override bool ShouldIncludeImagesInDocumentOpen
		{
			get { return false; }
		}

		public override bool CanSaveOverPSD
		{
			get { return true; }
		}

		public override bool PreferEMFPaste
		{
			get { return true; }
		}

		public override bool CanEditInPhoto
		{
			get { return true; }
		}

		public override bool CanEditInDesigner
		{
			get { return true; }
		}

		public override bool CanEditInPublisher
		{
			get { return false; } // Note: You shouldn't edit in Publisher whilst you are in Publisher
		}

		public override bool HasAdjustmentLayerPresets
		{
			// Reads the photo workspace from the provider service registered in
			// InitialiseServices, so this must not be queried before services are initialised.
			// Adjustment layer presets follow whether that workspace is available, not which
			// workspace is current.
			get { return ( (Workspace)GetService<IWorkspaceProviderService>().GetWorkspace<PhotoWorkspace>() ).IsAvailable; }
		}

		public override bool AllowsGridPlanes
		{
			get { return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowsGridPlanes( false ) ?? false; }
		}

		public override bool ImportsImagesAsRaster
		{
			get { return false; }
		}

		public override bool LoadRAWAsLinear
		{
			get { return false; }
		}

		public override bool ExposeHistorySnapshots
		{
			get { return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.ExposeHistorySnapshots( false ) ?? false; }
		}

		public override bool PreferPixelSelections
		{
			get { return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.PrefersPixelSelections( false ) ?? false; }
		}

		public override bool PreferToAvoidEmptySelections
		{
			get { return false; }
		}

		public override bool PreferNoLineStyles
		{
			get { return false; }
		}

		public override bool PreferMultipleSpreads
		{
			get { return true; }
		}

		public override bool SupportsPreflight
		{
			get { return true; }
		}

		public override bool SupportsPSDSmartObjects
		{
			get { return false; }
		}

		public override bool PreferChildAdjustments
		{
			get { return true; }
		}

		public override bool ShouldGenerateHistograms
		{
			get
			{
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.ShouldGenerateHistograms( false ) ?? false;
			}
		}

		public override bool SupportsRetrospectivePageSetup
		{
			get { return true; }
		}

		public override bool SupportsPhotoshopPlugins
		{
			get { return false; }
		}

		public override bool SupportsUserLensProfiles
		{
			get { return false; }
		}

		public override bool AllowAdvancedTextFormatting
		{
			get { return true; }
		}

		public override bool SupportsPreviewMode
		{
			get { return true; }
		}

		public override ViewModelType DefaultViewModel
		{
			get
			{
				return ViewModelType.Simple;
			}
		}

		public override PageType DefaultPageType
		{
			get
			{
				return PageType.Simple;
			}
		}

		public override bool AllowTextRuler
		{
			get
			{
				// The text ruler and text frame panel pass true as the workspace default but still
				// fall back to false when there is no current workspace.
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowTextRuler( true ) ?? false;
			}
		}

		public override bool AllowTextFramePanel
		{
			get
			{
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowTextFramePanel( true ) ?? false;
			}
		}

		public override bool AllowTableText
		{
			get
			{
				// Table text is the one workspace-dependent flag that stays enabled when there is
				// no current workspace.
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowTableText( true ) ?? true;
			}
		}

		public override bool AllowPictureFrames
		{
			get { return true; }
		}

		public override bool AllowViewRotation
		{
			get
			{
				return GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowViewRotation( false ) ?? false;
			}
		}

		public override bool AllowDwgImport
		{
			get { return HasDWGLicense(); }
		}

		public override bool SupportsLiveFilters
		{
			get { return false; }
		}

		public override string ApplicationExtension
		{
			get { return "afpub"; }
		}

		public override string ApplicationId
		{
			get { return "com.belritor.affinitypublisher"; }
		}

		public override string BaseHelpDirectoryName
		{
			get { return "PublisherHelp"; }
		}

		public override ImageSource Icon
		{
			get
			{
				return localResourceManager.GetIconSource( "Publisher.ico" );
			}
		}

		public override string Version
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
			}
		}

		public override string FullVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public override string FullPath
		{
			get
			{
				return Assembly.GetExecutingAssembly().Location;
			}
		}

		protected override string PurchaseUrlDefault
		{
			get { return "http://go.vendor.example/affinity-win-publisher-trial"; }
		}

		protected override string BetaPurchaseUrlDefault
		{
			get { return "https://store.vendor.example/buy-publisher"; }
		}

		protected override string VersionUrlProductName
		{
			get { return "publisher"; }
		}

		protected override string DownloadUrlDefault
		{
			get
			{
				// Public beta is checked before customer beta, so a build flagged as both gets the
				// public beta update link. Release builds fall through to the last link.
				if( IsPublicBeta )
				{
					return "http://go.vendor.example/affinity-win-publisher-public-beta-update";
				}
				else if( IsCustomerBeta )
				{
					return "http://go.vendor.example/affinity-win-publisher-beta-update";
				}
				return "http://go.vendor.example/affinity-win-publisher-update-1";
			}
		}
		public override string TutorialsUrl
		{
			// A TutorialsUrl value in the configuration takes precedence over the built-in
			// default.
			get { return m_config.GetString( "TutorialsUrl", "https://tutorials.vendor.example/PublisherTuts" ); }
		}

		public override Velmelia.Interop.Persona.Application.ProductID GetProductID()
		{
			return Velmelia.Interop.Persona.Application.ProductID.StudioPub;
		}
	}
}
