using Velmelia.Affinity.UI.Effects;
using Velmelia.Affinity.UI.ToolPanels;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using IServiceProvider = Velmelia.Interop.Persona.Services.IServiceProvider;

namespace Velmelia.Affinity.Services
{
	/// <summary>
	/// Keeps at most one tool panel open, in currentToolPanel. When the user switches documents
	/// mid-edit, the panel's data source is parked on the old document's
	/// UncommittedToolPanelDataSource so the panel can resume later.
	/// </summary>
	class ToolPanelService : BasePanelService, IToolPanelService
	{
		private ToolPanel currentToolPanel;
		/// <summary>
		/// Set only while a panel waits for its view's RenderControl to load. A later delayed panel
		/// overwrites it, and RenderControl_Loaded clears it.
		/// </summary>
		private ToolPanel delayedLoadToolPanel;
		private IServiceProvider serviceProvider;
		
		public void Initialise(IServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
		}
		
		/// <summary>
		/// A null view takes the "hiding all" path: any parked data source on the current panel's
		/// document is dropped and the panel is closed with commit.
		/// </summary>
		public void HidePanel()
		{
			HidePanelForView(null);
		}
		/// <summary>
		/// Does nothing when no panel is open. A null view or the panel's own view closes with
		/// commit. Any other view parks the data source on the panel's document and closes without
		/// commit.
		/// </summary>
		public void HideCurrentPanel(IDocumentView view)
		{
			if (currentToolPanel != null)
			{
				var document = currentToolPanel.DocumentView.Document;
				if (view == null || currentToolPanel.DocumentView == view)
				{
					// Use our current document, or we're hiding all
					document.UncommittedToolPanelDataSource = null;

					// If it's not already closed, then close it.  When it is closed,
					// the panel service will clean it up. If it is already closed,
					// this will be the case of a forced editing finish, and we can just
					// return
					if (!currentToolPanel.IsClosed)
					{
						// Close() will implicitly commit (via the window callbacks)
      					currentToolPanel.Close();
					}
				}
				else //We have a view but it isn't our current document
				{
					// transfer the data source to our new document
					document.UncommittedToolPanelDataSource = currentToolPanel.DataSource;

					if (!currentToolPanel.IsClosed)
					{
						// Need to close without committing or else we lose the datasource
						// to this new document
						currentToolPanel.CloseWithoutCommit();
					}
            	}
			}
		}
		/// <summary>
		/// The adjustment layer panel is hidden only when the new view's tool will show a tool
		/// panel. Switching to a tool without one leaves that panel open.
		/// </summary>
		public void HidePanelForView(IDocumentView view)
		{
			HideCurrentPanel(view);

			// We hide our adjustment layer editing tool if we need to replace it with the editing
			// data source
			if (view != null  && InteropHelper.ShouldShowToolPanel(view.Tool))
			{
				serviceProvider.GetService<IAdjustmentLayerPanelService>().HideCurrentPanel(view);
			}
		}
		private void UpdateToolPanelPosition()
		{
			SetToolPanelPosition(currentToolPanel.DocumentView, currentToolPanel);
		}
		/// <summary>
		/// Hiding first matters: the previous panel's data source is parked on its own document
		/// before this view's document is checked. Returning to that document later resumes the
		/// parked settings.
		/// </summary>
		public void ShowPanelForView(IDocumentView view)
		{
			HidePanelForView(view);

			if(view == null || !InteropHelper.ShouldShowToolPanel(view.Tool))
			{
				return;
			}

			// CreateToolPanel returns null for tools with no panel mapping. In that case nothing
			// is shown.
			ToolPanel toolPanel = CreateToolPanel(view.Tool);

			if (toolPanel == null)
			{
				return;
			}
			var document = view.Document;

			// If we are uncommitted, then it means the panel for this document was closed (but
			// not finished) So we set the data source to the uncommitted, that way the window will resume
			// editing at the same place it left off
			if (document.UncommittedToolPanelDataSource != null)
			{
				// The parked data source replaces the fresh one the panel was created with.
				toolPanel.DataSource = document.UncommittedToolPanelDataSource;

				// clear the uncommitted data source for the document
				document.UncommittedToolPanelDataSource = null;
			}

			// We want the tool panel to be owned by our DocumentWindow
			// If we don't set this, then the tool panel will take focus away from our DocumentWindow,
			// at which point, it will lose its Topmost property.
			// This was noticable only on the low resolution machines
			if (view.RenderControl != null)
			{
				toolPanel.Owner = Window.GetWindow(view.RenderControl);
			}

			// Set our DocumentView, doing this will set our Target, which in the end triggers a recompute
			toolPanel.DocumentView = view;

			toolPanel.Closed += ToolPanel_Closed;
			// Saved on Closing, while the panel is still open. LoadLastPosition uses this the next
			// time an effect panel is created.
			toolPanel.Closing += (sender, e) =>
			{
				SaveLastPosition(toolPanel);
			};

			// Cache our height, to detect if we need to move our panel due to taller
			// content
			double desiredHeight = 0.0d;
			
			toolPanel.Loaded += (sender, e) =>
			{
				// Deferred so it runs after the Loaded event has finished, once the window has
				// content to measure.
				Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
				{
                	if (view.RenderControl != null)
                	{
						// If the view has not loaded yet, positioning waits for
						// RenderControl_Loaded. Until then the panel stays Hidden.
						if (view.RenderControl.IsLoaded)
						{
							// Call OnShow when our data source has been initalised with a Target
							if (currentToolPanel != null && currentToolPanel.DataSource != null)
							{
								currentToolPanel.DataSource.OnShow();

								// Call UpdateLayout so the content sizes appropriately
								currentToolPanel.UpdateLayout();
							}

							// Cache our height, to detect if we need to move our panel, due to
							// taller content
							desiredHeight = toolPanel.ActualHeight;

							SetToolPanelPosition(view, toolPanel);
						}
						else
						{
							// Set the tool panel visibility to Hidden, to ensure
							// we don't see a flicker of position
							toolPanel.Visibility = Visibility.Hidden;

							// Store the tool panel
							delayedLoadToolPanel = toolPanel;

							// Handle our Loaded event to set our tool panel position when our
							// view has been loaded
							view.RenderControl.Loaded += RenderControl_Loaded;
						}
                	}
				}));
			};
			// Assigned before Show() so the Loaded callback and ToolPanel_Closed refer to this
			// panel.
			currentToolPanel = toolPanel;
			toolPanel.Show();
			// If our desired height is different than our current height after we
			// show our tool panel, adjust our panel position
			if (desiredHeight != toolPanel.ActualHeight)
			{
				SetToolPanelPosition(view, toolPanel);
			}
		}

		private void RenderControl_Loaded(object sender, RoutedEventArgs e)
		{
			//We have to use our stored delayLoadToolPanel in case the
			// user has switched documents, since we can start editing document 
			// A, then switch to document B before our RenderControl has
			// loaded
			var tempToolPanel = delayedLoadToolPanel;
			if (tempToolPanel == null)
			{
				return;
			}
			// The panel is positioned against its own view, which may no longer be the active one.
			var view = tempToolPanel.DocumentView;
			
			// Call OnShow when our data source has been initalised with a Target
			if (tempToolPanel != null && tempToolPanel.DataSource != null)
			{
				tempToolPanel.DataSource.OnShow();

				// Call UpdateLayout so the content sizes appropriately
				tempToolPanel.UpdateLayout();
			}

			// Set the tool panel visibility back to Visible so we can see
			// our tool panel
			tempToolPanel.Visibility = Visibility.Visible;
			SetToolPanelPosition(view, tempToolPanel);

			// Unregister the load, since we don't need it anymore
			view.RenderControl.Loaded -= RenderControl_Loaded;
			// Cleared so that no panel is held once it has been shown.
			delayedLoadToolPanel = null;
		}
		/// <summary>
		/// Skipped when the view has no RenderControl or it is inactive. The panel then keeps
		/// whatever position it already has.
		/// </summary>
		private void SetToolPanelPosition(IDocumentView view, ToolPanel panel)
		{
			if (view.RenderControl == null || !view.RenderControl.IsActive)
			{
				// Return early, since the view is going away
				return;
			}
			SetPanelPosition(view, panel);
		}

		/// <summary>
		/// The order in HideCurrentPanel decides what happens here. There the document's
		/// uncommitted source is set to null before Close(), so the data source is disposed. It is
		/// set to the panel's source before CloseWithoutCommit(), so it survives for resuming.
		/// </summary>
		private void ToolPanel_Closed(object sender, EventArgs e)
		{
			// A parked data source is still referenced by its document, so it must not be
			// disposed.
			if (currentToolPanel.DocumentView.Document.UncommittedToolPanelDataSource == null)
			{
				currentToolPanel.DataSource.Dispose();
				currentToolPanel.DataSource = null;
			}
			currentToolPanel = null;
		}
		
		/// <summary>
		/// Selection and generative tools get dedicated panel classes. Every other tool falls
		/// through to an effect panel, or to null if it has no data source mapping.
		/// </summary>
		private ToolPanel CreateToolPanel(Tool tool)
		{
			ToolType toolType = tool.GetToolType();

			switch (toolType)
			{
				case ToolType.RefineSelection:
					return new RefineSelectionToolPanel();
				case ToolType.GrowShrinkSelection:
				// These four tools share one panel class, which uses toolType to tell them apart.
				case ToolType.SmoothSelection:
				case ToolType.FeatherSelection:
				case ToolType.OutlineSelection:
					return new ModifySelectionToolPanel(toolType);
				case ToolType.SelectSampledColour:
					return new SelectSampledColourToolPanel();
				case ToolType.GenerativeRasteriseEffect:
					return new GenerativeRasteriseToolPanel();
				case ToolType.GenerativeInpaintingTool:
					return new GenerativeInpaintingToolPanel();
				default:
					return CreateEffectToolPanel(tool);
			}
		}

		/// <summary>
		/// Returns null when the tool type has no data source below. Only panels built here restore
		/// their last position.
		/// </summary>
		private ToolPanel CreateEffectToolPanel(Tool tool)
		{
			ToolPanel toolPanel = null;
			// Computed once per panel. Only some data sources take the live flag; the others are
			// constructed without it.
			bool live = InteropHelper.IsEditingLiveEffect(tool);
			ToolType toolType = tool.GetToolType();
			EffectToolPanelDataSource dataSource = null;
			switch (toolType)
			{
				case ToolType.GaussianEffect:
					dataSource = new GaussianBlurToolPanelDataSource(live);
					break;
				case ToolType.BoxEffect:
					dataSource = new BoxBlurToolPanelDataSource(live);
					break;
				case ToolType.RadialBlurEffect:
					dataSource = new RadialBlurToolPanelDataSource(live);
					break;
				case ToolType.ZoomBlurEffect:
					dataSource = new ZoomBlurToolPanelDataSource(live);
					break;
				case ToolType.MedianEffect:
					dataSource = new MedianBlurToolPanelDataSource(live);
					break;
				case ToolType.BilateralEffect:
					dataSource = new BilateralBlurToolPanelDataSource(live);
					break;
				case ToolType.MotionBlurEffect:
					dataSource = new MotionBlurToolPanelDataSource(live);
					break;
				case ToolType.LensBlurEffect:
					dataSource = new LensBlurToolPanelDataSource(live);
					break;
				case ToolType.DepthOfFieldEffect:
					dataSource = new DepthOfFieldToolPanelDataSource(live);
					break;
				case ToolType.FieldBlurEffect:
					dataSource = new FieldBlurToolPanelDataSource(live);
					break;
				case ToolType.MinimumEffect:
					dataSource = new MinimumBlurToolPanelDataSource(live);
					break;
				case ToolType.MaximumEffect:
					dataSource = new MaximumBlurToolPanelDataSource(live);
					break;
				case ToolType.CustomBlurEffect:
					dataSource = new CustomBlurToolPanelDataSource(live);
					break;
				case ToolType.DiffuseGlowEffect:
					dataSource = new DiffuseGlowToolPanelDataSource(live);
					break;
				case ToolType.BloomEffect:
					dataSource = new BloomToolPanelDataSource(live);
					break;
				case ToolType.ClarityEffect:
					dataSource = new ClarityToolPanelDataSource(live);
					break;
				case ToolType.UnsharpMaskEffect:
					dataSource = new UnsharpMaskToolPanelDataSource(live);
					break;
				case ToolType.HighPassEffect:
					dataSource = new HighPassToolPanelDataSource(live);
					break;
				case ToolType.RippleEffect:
					dataSource = new RippleToolPanelDataSource(live);
					break;
				case ToolType.TwirlEffect:
					dataSource = new TwirlToolPanelDataSource(live);
					break;
				case ToolType.SphereEffect:
					dataSource = new SphereToolPanelDataSource(live);
					break;
				case ToolType.DisplacementMapEffect:
					dataSource = new DisplaceToolPanelDataSource(live);
					break;
				case ToolType.PinchPunchEffect:
					dataSource = new PinchPunchToolPanelDataSource(live);
					break;
				case ToolType.LensDistortionEffect:
					dataSource = new LensDistortionToolPanelDataSource(live);
					break;
				case ToolType.LensCorrectionEffect:
					dataSource = new LensCorrectionToolPanelDataSource(live);
					break;
				case ToolType.PerspectiveEffect:
					dataSource = new PerspectiveToolPanelDataSource(live);
					break;
				case ToolType.DenoiseEffect:
					dataSource = new DenoiseToolPanelDataSource(live);
					break;
				case ToolType.NoiseEffect:
					dataSource = new AddNoiseToolPanelDataSource(live);
					break;
				case ToolType.DiffuseEffect:
					dataSource = new DiffuseToolPanelDataSource(live);
					break;
				case ToolType.VignetteEffect:
					dataSource = new VignetteToolPanelDataSource(live);
					break;
				case ToolType.DefringeEffect:
					dataSource = new DefringeToolPanelDataSource(live);
					break;
				case ToolType.LightingEffect:
					dataSource = new LightingToolPanelDataSource(live);
					break;
				case ToolType.ShadowsHighlightsEffect:
					dataSource = new ShadowsHighlightsToolPanelDataSource(live);
					break;
				case ToolType.DeformEffect:
					dataSource = new DeformToolPanelDataSource(live);
					break;
				case ToolType.PuppetWarpEffect:
					dataSource = new PuppetWarpToolPanelDataSource(live);
					break;
				case ToolType.PixelateEffect:
					dataSource = new PixelateToolPanelDataSource(live);
					break;
				case ToolType.ShearEffect:
					dataSource = new ShearToolPanelDataSource(live);
					break;
				case ToolType.MirrorEffect:
					dataSource = new MirrorToolPanelDataSource(live);
					break;
				case ToolType.AffineEffect:
					dataSource = new AffineToolPanelDataSource(live);
					break;
				case ToolType.PerlinNoiseEffect:
					dataSource = new PerlinNoiseToolPanelDataSource(live);
					break;
				case ToolType.RemoveVignetteEffect:
					dataSource = new RemoveVignetteToolPanelDataSource(live);
					break;
				case ToolType.EmbossEffect:
					dataSource = new EmbossToolPanelDataSource(live);
					break;
				case ToolType.FrequencySeparationEffect:
					dataSource = new FrequencySeparationToolPanelDataSource(live);
					break;
				case ToolType.ApplyImageEffect:
					dataSource = new ApplyImageToolPanelDataSource(live);
					break;
				case ToolType.HazeRemovalEffect:
					dataSource = new HazeRemovalToolPanelDataSource(live);
					break;
				case ToolType.FFTDenoiseEffect:
					dataSource = new FFTDenoiseToolPanelDataSource(live);
					break;
				case ToolType.DustAndScratchEffect:
					dataSource = new DustAndScratchesToolPanelDataSource(live);
					break;
				case ToolType.HalftoneEffect:
					dataSource = new HalftoneToolPanelDataSource(live);
					break;
				case ToolType.VoronoiEffect:
					dataSource = new VoronoiToolPanelDataSource(live);
					break;
				case ToolType.ColouriseEffect:
					dataSource = new ColouriseToolPanelDataSource();
					break;
				case ToolType.DeblurEffect:
					dataSource = new DeblurToolPanelDataSource();
					break;
				case ToolType.SDRToHDREffect:
					dataSource = new SDRToHDRToolPanelDataSource();
					break;
				case ToolType.MLDenoiseEffect:
					dataSource = new MLDenoiseToolPanelDataSource();
					break;
				case ToolType.MixedIlluminantEffect:
					dataSource = new MixedIlluminantToolPanelDataSource();
					break;
				case ToolType.GenerativeUpscaleEffect:
					dataSource = new GenerativeUpscaleToolPanelDataSource();
					break;
				case ToolType.FadeRewindEffect:
					dataSource = new FadeRewindToolPanelDataSource();
					break;
				case ToolType.FillEffect:
					dataSource = new FillToolPanelDataSource();
					break;
				case ToolType.MatteEffect:
					dataSource = new MatteToolPanelDataSource();
					break;
				case ToolType.MacroEffect:
					dataSource = new MacroToolPanelDataSource();
					break;
				case ToolType.EquationsEffect:
					dataSource = new EquationToolPanelDataSource(live);
					break;
				case ToolType.ProceduralTexture:
					dataSource = new ProceduralTextureToolPanelDataSource(live);
					break;
				case ToolType.NewShadowsHighlightsEffect:
					dataSource = new NewShadowsHighlightsToolPanelDataSource(live);
					break;
				case ToolType.NewClarityEffect:
					dataSource = new NewClarityToolPanelDataSource(live);
					break;
				case ToolType.NoiseReductionEffect:
					dataSource = new NoiseReductionToolPanelDataSource(live);
					break;
				case ToolType.AstroRemoveBackgroundEffect:
					dataSource = new AstroRemoveBackgroundToolPanelDataSource();
					break;
				case ToolType.DevelopFITSEffect:
					dataSource = new DevelopFITSToolPanelDataSource();
					break;
				case ToolType.PortraitBlur:
					dataSource = new PortraitBlurToolPanelDataSource();
					break;
				case ToolType.SelectSampledDepth:
					dataSource = new SelectSampledDepthToolPanelDataSource();
					break;
				case ToolType.SuperResolutionTool:
					dataSource = new SuperResolutionEffectToolPanelDataSource();
					break;
				case ToolType.MultiBandSharpenEffect:
					dataSource = new MultiBandSharpenToolPanelDataSource(live);
					break;
				case ToolType.GlitchEffect:
					dataSource = new GlitchToolPanelDataSource(live);
					break;
				case ToolType.VectoriseEffect:
					dataSource = new VectoriseEffectPanelDataSource();
					break;
				case ToolType.PortraitLightingEffect:
					dataSource = new PortraitLightingToolPanelDataSource(live);
					break;
				case ToolType.SuperResolveEffect:
					dataSource = new SuperResolveEffectToolPanelDataSource();
					break;
				case ToolType.TextureEffect:
					dataSource = new TextureToolPanelDataSource(live);
					break;
				case ToolType.AstroStretchEffect:
					dataSource = new AstroStretchToolPanelDataSource(live);
					break;
				case ToolType.AstroStructureEffect:
					dataSource = new AstroStructureToolPanelDataSource(live);
					break;
				case ToolType.AstroStarSeparationEffect:
					dataSource = new AstroStarSeparationToolPanelDataSource(live);
					break;
				case ToolType.WaveletDenoiseEffect:
					dataSource = new WaveletDenoiseToolPanelDataSource(live);
					break;
			}
			// An unmapped tool type leaves dataSource null, so no panel is created.
			if (dataSource != null)
			{
				toolPanel = new EffectToolPanel();
				toolPanel.DataSource = dataSource;
				// Runs after the data source is set, and before ShowPanelForView may replace that
				// source with a parked one.
				LoadLastPosition(toolPanel);
			}
			return toolPanel;
		}
	}
}
