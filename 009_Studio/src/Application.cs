using System;
using System.Reflection;
using System.Windows.Media;
using System.Runtime;
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using System.Windows;

namespace Studio
{
	internal class Application : Velmelia.Affinity.Application
	{
		/// <summary>
		/// WPF requires the UI thread to be single-threaded apartment.
		/// </summary>
		[STAThread]
		private static void Main(string[] args) {
			Application app = new Application();
			// Only one instance runs at a time.
			app.RunSingleInstance();
		}

		/// <summary>
		/// DWG import is registered during construction, before the single-instance run starts.
		/// </summary>
		private Application() {
			RegisterDwgImportLoadProc();
		}
		
		/// <summary>
		/// Hides the base Current so callers get this derived type without casting.
		/// </summary>
		public static new Application Current => (Application)System.Windows.Application.Current;

		public override string GetSplashImagePath() => @"resources/images/splash.imageset/studioprosplash.png";

		/// <summary>
		/// Registering this assembly lets the image service resolve images embedded in this
		/// executable as well as those of the base library.
		/// </summary>
		protected override void InitialiseServices(Velmelia.Interop.Persona.Services.ServiceManager services) {
			base.InitialiseServices(services);
			var imageService = services.GetService<Velmelia.Interop.Persona.Services.IImageService>();
			imageService.RegisterAssembly(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// The base defaults are set first so the values below override them for this application.
		/// </summary>
		protected override void SetDefaultSettings(ISettingsService settingsService)
		{
			base.SetDefaultSettings(settingsService);

			Velmelia.Interop.Persona.Settings.IDocumentSettings docSettings = settingsService.GetSettings<Velmelia.Interop.Persona.Settings.IDocumentSettings>();
			// IsLoaded is false when no stored settings exist, so these defaults apply only on
			// first run and never overwrite user choices.
			if(docSettings.IsLoaded == false)
			{
				docSettings.NewDocHasMargins = true;
			}

			Velmelia.Interop.Persona.Settings.UserInterfaceSettings uiSettings = settingsService.GetSettings<Velmelia.Interop.Persona.Settings.UserInterfaceSettings>();
			if(uiSettings.IsLoaded == false)
			{
				uiSettings.FillFlyoutDefaultTypeModel = TypeModel.Linear;
				uiSettings.AutoCommitFilters = true;
			}

			Velmelia.Interop.Persona.Settings.SnappingSettings snapSettings = settingsService.GetSettings<Velmelia.Interop.Persona.Settings.SnappingSettings>();
			if (snapSettings.IsLoaded == false)
			{
				snapSettings.SnappingEnabled = true;
				// Only snapping settings are applied on first run; the document and interface
				// defaults are just assigned here.
				snapSettings.Apply();
			}
		}

		#region Capabilities
		public override bool AllowsAdvancedHistory => true;
		/// <summary>
		/// Evaluated on every read, so the answer follows whichever workspace is current; with no
		/// workspace it is false.
		/// </summary>
		public override bool AllowsArtboards => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowsArtboards(false) ?? false;
		public override bool AllowsMultipleSpreads => true;
		public override bool AllowsMultiPageSpreads => true;
		public override bool AllowsLinkedImages => true;
		public override bool AllowsBleed => true;
		public override bool AllowsVectoralExport => true;
		public override bool AllowsVectorInStock => true;
		public override bool ShouldIncludeImagesInDocumentOpen => true;
		public override bool ShouldIncludeBooksInDocumentOpen => true;
		public override bool CanSaveOverPSD => true;
		public override bool PreferEMFPaste => true;
		public override bool ImportsImagesAsRaster => false;
		public override bool LoadRAWAsLinear => true;
		public override bool ExposeHistorySnapshots => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.ExposeHistorySnapshots(false) ?? false;
		public override bool PreferPixelSelections => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.PrefersPixelSelections(false) ?? false;
		public override bool PreferLayerCheckerboardBackground => false;
		public override bool PreferToAvoidEmptySelections => true;
		public override bool PreferNoLineStyles => false;
		public override bool SupportsPreflight => true;
		public override bool SupportsPSDSmartObjects => false;
		public override bool PreferChildAdjustments => true;
		public override bool ShouldGenerateHistograms => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.ShouldGenerateHistograms(false) ?? false;
		/// <summary>
		/// When no workspace is active, clipping to the canvas stays enforced, unlike the other
		/// workspace-dependent capabilities, which fall back to off.
		/// </summary>
		public override bool EnforceClipToCanvas => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.EnforceClipToCanvas(true) ?? true;
		public override bool PrefersNewEmptyGroups => true;
		public override bool SupportsPhotoshopPlugins => true;
		/// <summary>
		/// Follows whether the base class can support machine learning rather than being fixed on.
		/// </summary>
		public override bool SupportsMachineLearning => base.CanSupportMachineLearning;
		public override bool SupportsMachineLearningModelsConfig => base.CanSupportMachineLearningModelsConfig;
		public override bool SupportsAssociatedTool => true;
		public override bool SupportsMacros => false;
		public override bool SupportsVectorBrushes => false;
		public override bool SupportsAdjustmentPresets => false;
		public override bool SupportsUserLensProfiles => true;
        public override bool SupportsPreviewMode => true;
        public override bool AllowViewRotation => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.AllowViewRotation(false) ?? false;
		public override bool SupportsLiveFilters => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.SupportsLiveFilters(false) ?? false;
		public override bool SupportsLiveMasks => GetService<IWorkspaceOwnerService>().CurrentWorkspace?.SupportsLiveMasks(false) ?? false;
		#endregion

		/// <summary>
		/// Loads resources from this assembly, not the shared base library.
		/// </summary>
		static readonly Velmelia.Affinity.ResourceManager localResourceManager = new Velmelia.Affinity.ResourceManager(typeof(Application).Assembly);
		
		public override string ApplicationExtension => "af";
		public override string ApplicationId => "com.belritor.affinity";
		public override string BaseHelpDirectoryName => "AffinityHelp";
		public override ImageSource Icon => localResourceManager.GetIconSource("Affinity.ico", 128);
		public override string Version => Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
		public override string FullVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
		public override string FullPath => Assembly.GetExecutingAssembly().Location;
	}
}
