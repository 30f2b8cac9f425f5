/*
 * Declares the command classes behind menu and toolbar entries. Most are empty subclasses of
 * Command, ViewCommand, CheckedViewCommand or DocumentStructureCommand and add only a distinct
 * type. The rest override enablement, icons, labels or execution. Enablement follows a few
 * patterns: requiring a current view, requiring a current document with no artboards and a single
 * spread, reading a stored flag, or always returning true. Several destructive filters build a
 * SetToolCommand, mark it destructive and execute it with their effect tool. The clipped-tone
 * toggles subscribe to tool-change notifications so that their checked state is refreshed.
 */
using System;
using System.Windows;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Enabled only while a view is open. Running it just asks the user-interface service to show
    /// the benchmark dialog.
    /// </summary>
    public class BenchmarkCommand : Command
    {
        #region Command implementation

        public override bool CanExecute(object parameter)
        {
            return GetCurrentView() != null;
        }

        public override void Execute(object parameter)
        {
            GetService<IUserInterfaceService>().ShowBenchmarkDialog();
        }

        #endregion
    }

    public class BenchmarkDocumentCommand : ViewCommand
    {
    }

    public partial class ShowProgressBarCommand : Command
    {
        /// <summary>
        /// Records whether the first timer tick has run. It is 0 before that tick and 1 after it,
        /// and the tick handler ends the test on the next tick.
        /// </summary>
        private int m_progress;
        /// <summary>
        /// Set only through SetIndeterminate. It selects both the menu label and how many ticks
        /// pass before End is called.
        /// </summary>
        private bool m_indeterminate;
        private System.Windows.Threading.DispatcherTimer m_progressBarTimer;

        /// <summary>
        /// The label reflects the mode chosen at construction, so the determinate and indeterminate
        /// entries read differently.
        /// </summary>
        public override string MenuText
        { 
            get 
            { 
                if (m_indeterminate == true) 
                { 
                    return "ProgressBar Test (Indeterminate)"; 
                } 
                else 
                { 
                    return "ProgressBar Test"; 
                } 
            } 
        }

        /// <summary>
        /// Like the benchmark command, the progress bar test is offered only while a view is open.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return GetCurrentView() != null;
        }

        /// <summary>
        /// Runs a short sequence driven by the timer. In determinate mode, the first tick
        /// (m_progress 0) calls Update and sets m_progress to 1, and the second tick calls End. In
        /// indeterminate mode, the first tick calls End straight away.
        /// </summary>
        public void ProgressTimer_Tick(object sender, EventArgs eventArgs)
        {
            if(m_indeterminate == true || m_progress != 0)
            {
                End();
            }
            else
            {
                Update();
                // Set after Update so that the next tick takes the End branch.
                m_progress = 1;
            }
        }

        /// <summary>
        /// Protected, so only subclasses can switch the mode.
        /// </summary>
        protected void SetIndeterminate()
        {
            m_indeterminate = true;
        }
    }

    public class ShowIndeterminateProgressBarCommand : ShowProgressBarCommand
    {
        /// <summary>
        /// Setting the flag in the constructor fixes the mode before the menu text or any timer
        /// tick reads it.
        /// </summary>
        public ShowIndeterminateProgressBarCommand()
        {
            SetIndeterminate();
        }
    }

    public class PixelAlignCommand : CheckedViewCommand
    {
    }

    public class WholePixelMovementCommand : CheckedViewCommand
    {
        private bool m_canExecute;

        public override string IconName => "pixelquantize";

        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return m_canExecute;
        }

        #endregion
    }

    public class UseBaselineGridCommand : CheckedViewCommand
    {
        private bool m_canExecute;

        public override string IconName => "usebaselinegrid";

        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return m_canExecute;
        }

        #endregion
    }

    public class SnappingCommand : CheckedViewCommand
    {
        public override string IconName => "guidessnapping";
    }

    public class RasteriseCommand : DocumentStructureCommand
    {
    }

    public class RasteriseAndTrimCommand : DocumentStructureCommand
    {
    }

    public class RasteriseToMaskCommand : DocumentStructureCommand
    {
    }

    /// <summary>
    /// Carries one blend mode that is fixed at construction. The Normal and Pigment subclasses at
    /// the end pass their mode through parameterless constructors, so they can be created without
    /// arguments.
    /// </summary>
    public class SetBlendModeCommand : ViewCommand
    {
        private RendererBlendMode m_blendMode;

        /// <summary>
        /// Stores the mode as given, so any RendererBlendMode value is accepted.
        /// </summary>
        public SetBlendModeCommand(RendererBlendMode blendMode)
        {
            m_blendMode = blendMode;
        }
    }

    public class SetNextBlendModeCommand : ViewCommand
    {
    }

    public class SetPreviousBlendModeCommand : ViewCommand
    {
    }

    public class AutoLevelsCommand : ViewCommand
    {
    }

    public class AutoContrastCommand : ViewCommand
    {
    }

    public class AutoColoursCommand : ViewCommand
    {
    }

    public class AutoWhiteBalanceCommand : ViewCommand
    {
    }

    public class AstroColourMapCommand : ViewCommand
    {
    }

    public class AstroColourCalibrationCommand : ViewCommand
    {
    }

    public class AstroSeparateLuminosityAndColourCommand : ViewCommand
    {
    }

    public class SelectAllPixelsCommand : ViewCommand
    {
    }

    public class DeselectPixelsCommand : ViewCommand
    {
    }

    public class ReselectPixelsCommand : ViewCommand
    {
    }

    public class InvertPixelSelectionCommand : ViewCommand
    {
        public override string IconName => "invertselection";
    }

    public class CreatePixelSelectionFromObjectCommand : ViewCommand
    {
    }

    public class CreatePixelSelectionFromObjectIntensityCommand : ViewCommand
    {
    }

    public class CreatePixelSelectionFromObjectAndDeleteCommand : ViewCommand
    {
    }

    public class SavePixelSelectionAsSpareChannelCommand : ViewCommand
    {
    }

    public class SavePixelSelectionAsFileCommand : ViewCommand
    {
    }

    public class LoadPixelSelectionFromFileCommand : ViewCommand
    {
    }

    public class SelectRedsCommand : ViewCommand
    {
    }

    public class SelectGreensCommand : ViewCommand
    {
    }

    public class SelectBluesCommand : ViewCommand
    {
    }

    public class SelectMidtonesCommand : ViewCommand
    {
    }

    public class SelectShadowsCommand : ViewCommand
    {
    }

    public class SelectHighlightsCommand : ViewCommand
    {
    }

    public class SelectFullyTransparentPixelsCommand : ViewCommand
    {
    }

    public class SelectPartiallyTransparentPixelsCommand : ViewCommand
    {
    }

    public class SelectOpaquePixelsCommand : ViewCommand
    {
    }

    public partial class QuickMaskPopupCommand : ViewCommand
    {
        public override string IconName => "editselectionaslayer";

        /// <summary>
        /// The checked state depends on the view, so it is recomputed whenever the current view
        /// changes.
        /// </summary>
        protected override void OnCurrentViewChanged()
        {
            UpdateIsChecked();
        }

        #region mask colour handling

        /// <summary>
        /// Each of the four mask display choices passes SetColour four float components. The
        /// overlay passes 1, 0, 0 and 0.5; black passes 0, 0, 0 and 1; white passes 1, 1, 1 and 1;
        /// transparent passes all zeros. The object parameter is ignored in every case.
        /// </summary>
        private void ShowMaskAsOverlay(object parameter)
        {
            SetColour(1.0f,0.0f,0.0f,0.5f);
        }

        private void ShowMaskAsBlack(object parameter)
        {
            SetColour(0.0f,0.0f,0.0f,1.0f);
        }

        private void ShowMaskAsWhite(object parameter)
        {
            SetColour(1.0f,1.0f,1.0f,1.0f);
        }

        private void ShowMaskAsTransparent(object parameter)
        {
            SetColour(0.0f,0.0f,0.0f,0.0f);
        }

        #endregion
    }

    public class NewBatchJobCommand : Command
    {
        #region Command implementation

        /// <summary>
        /// Always enabled, whether or not a view is open. The other New… document commands below
        /// follow the same rule.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class NewPanoramaDocumentCommand : Command
    {
        #region Command implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class NewStackDocumentCommand : Command
    {
        #region Command implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class NewHDRMergeDocumentCommand : Command
    {
        #region Command implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class NewFocusMergeDocumentCommand : Command
    {
        #region Command implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class NewAstrophotographyStackDocumentCommand : Command
    {
        #region Command implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class InpaintPanoramaCommand : ViewCommand
    {
        public override string IconName => "inpaintingbrushtool";
        /// <summary>
        /// Checkable, so its entry carries an on/off state like the CheckedViewCommand toggles.
        /// </summary>
        public override bool IsCheckable => true;
    }

    public class SplitViewSyncBeforeCommand : ViewCommand
    {
        public override string IconName => "syncbefore";
    }

    public class SplitViewSyncAfterCommand : ViewCommand
    {
        public override string IconName => "syncafter";
    }

    public class SplitViewSyncSwapCommand : ViewCommand
    {
        public override string IconName => "syncswap";
    }

    public class ToggleClippedHighlightsCommand : CheckedViewCommand
    {
        /// <summary>
        /// The constructor subscribes to the notification service so that every tool change on the
        /// current view refreshes the checked state, not just a change of view. The shadows and
        /// tones toggles below repeat this pattern.
        /// </summary>
        public ToggleClippedHighlightsCommand()
        {
            GetService<INotificationService>().CurrentViewToolChanged += OnToolChangedHandler;
        }

        public override string IconName => "ShowClippedHighlights";

        /// <summary>
        /// Sender and arguments are ignored; any tool change triggers a fresh check.
        /// </summary>
        public void OnToolChangedHandler(object sender, DocumentViewEventArgs e)
        {
            UpdateIsChecked();
        }
    }

    public class ToggleClippedShadowsCommand : CheckedViewCommand
    {
        public ToggleClippedShadowsCommand()
        {
            GetService<INotificationService>().CurrentViewToolChanged += OnToolChangedHandler;
        }

        public override string IconName => "ShowClippedShadows";

        public void OnToolChangedHandler(object sender, DocumentViewEventArgs e)
        {
            UpdateIsChecked();
        }
    }

    public class ToggleClippedTonesCommand : CheckedViewCommand
    {
        public ToggleClippedTonesCommand()
        {
            GetService<INotificationService>().CurrentViewToolChanged += OnToolChangedHandler;
        }

        public override string IconName => "ShowClippedTones";

        public void OnToolChangedHandler(object sender, DocumentViewEventArgs e)
        {
            UpdateIsChecked();
        }
    }

    public class ChromaticAberrationCommand : ViewCommand
    {
    }

    public class LinearFitCommand : ViewCommand
    {
    }

    public class RemoveWhiteMatteCommand : ViewCommand
    {
    }

    public class RemoveBlackMatteCommand : ViewCommand
    {
    }

    public class MultiplyByAlphaCommand : ViewCommand
    {
    }

    public class DivideByAlphaCommand : ViewCommand
    {
    }

    public class RemoveAstroBackgroundCommand : ViewCommand
    {
    }

    public class EraseWhitePaperCommand : ViewCommand
    {
    }

    public class MonochromeDitherCommand : ViewCommand
    {
    }

    public class WebSafeDitherCommand : ViewCommand

    {
    }

    public class SolariseCommand : ViewCommand
    {
    }

    public class HalftoneCommand : ViewCommand
    {
        #region Command Implementation
        /// <summary>
        /// Nothing happens without a current view. With one, the effect is applied through a
        /// SetToolCommand marked as a destructive filter. Voronoi, Colourise and the procedural
        /// texture command below follow the same steps with their own tool type.
        /// </summary>
        public override void Execute(object parameter)
        {
            if (GetCurrentView() != null)
            {
                // Destructive filter, so set the tool and then apply it
                var command = new SetToolCommand();
                // The destructive flag is set on the command before Execute receives the tool
                // type.
                command.SetDestructiveFilter();
                command.Execute(ToolType.HalftoneEffect);

            }
        }
        #endregion

    }
    public class VoronoiCommand : ViewCommand
    {
        #region Command Implementation
        public override void Execute(object parameter)
        {
            if (GetCurrentView() != null)
            {
                // Destructive filter, so set the tool and then apply it
                var command = new SetToolCommand();
                command.SetDestructiveFilter();
                command.Execute(ToolType.VoronoiEffect);

            }
        }
        #endregion

    }
    public class ColouriseCommand : ViewCommand
    {
        #region Command Implementation
        public override void Execute(object parameter)
        {
            if (GetCurrentView() != null)
            {
                // Destructive filter, so set the tool and then apply it
                var command = new SetToolCommand();
                command.SetDestructiveFilter();
                command.Execute(ToolType.ColouriseEffect);
            }
        }

        #endregion

        /// <summary>
        /// Evaluated on every read, so the icon switches between the pro and standard crown as soon
        /// as the activation state reported by the licence manager changes.
        /// </summary>
        public override string MenuIconName => LicenseManager.Instance.IsProActivated() ? "crown_pro" : "crown";
    }
    public class ProceduralTextureCommand : ViewCommand
    {
        #region Command Implementation
        public override void Execute(object parameter)
        {
            if (GetCurrentView() != null)
            {
                // Destructive filter, so set the tool and then apply it
                var command = new SetToolCommand();
                command.SetDestructiveFilter();
                command.Execute(ToolType.ProceduralTexture);
                
            }
        }
        #endregion
        
    }

    public class DeinterlaceEvenCommand : ViewCommand
    {
    }

    public class DeinterlaceOddCommand : ViewCommand
    {
    }

    public class DetectEdgesCommand : ViewCommand
    {
    }

    public class DetectHorizontalEdgesCommand : ViewCommand
    {
    }

    public class DetectVerticalEdgesCommand : ViewCommand
    {
    }

    public class RectangularToPolarCommand : ViewCommand
    {
    }

    public class PolarToRectangularCommand : ViewCommand
    {
    }

    public class FadeRewindCommand : ViewCommand
    {
        /// <summary>
        /// Both the menu label and the description reuse the command's Text, so one value drives
        /// all three.
        /// </summary>
        public override string MenuText => Text;
        public override string Description => Text;
    }

    public class InvertPixelsCommand : ViewCommand
    {
    }

    public class NewPixelLayerCommand : ViewCommand
    {
    }

    public class NewGroupLayerCommand : ViewCommand
    {
    }

    public class NewFillPixelLayerCommand : ViewCommand
    {
    }

    public class NewPatternPixelLayerCommand : ViewCommand
    {
    }

    public class NewPatternPixelLayerFromSelectionCommand : ViewCommand
    {
    }

    public class NewMaskPixelLayerCommand : ViewCommand
    {
    }

    public class NewEmptyMaskPixelLayerCommand : ViewCommand
    {
    }

    public class NewCompoundMaskPixelLayerCommand : ViewCommand
    {
    }

    /// <summary>
    /// Always enabled and checkable, even with no view open, unlike the view-based commands around
    /// it.
    /// </summary>
    public class EditSelectionAsLayerCommand : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
        public override bool IsCheckable => true;
    }

    public class RemoveLiveProjectionCommand : Command
    {
    }

    public class EditLiveProjectionCommand : Command
    {
    }

    public class EditModelProjectionCommand : Command
    {
    }

    public class LiveEquirectangularProjectionCommand : Command
    {
    }

    public class LivePerspectiveProjectionCommand : Command
    {
    }

    public class NewIntensityRangeMaskPixelLayerCommand : Command
    {
    }

    public class NewHueRangeMaskPixelLayerCommand : Command
    {
    }

    public class NewBandpassMaskPixelLayerCommand : Command
    {
    }

    public class MergeDownCommand : Command
    {
    }

    public class MergeSelectedCommand : Command
    {
    }

    public class MergeVisibleCommand : ViewCommand
    {
    }

    public class MaskToBelowCommand : Command
    {
    }

    public class RefineMaskCommand : Command
    {
    }

    /// <summary>
    /// Each layer tag colour command, Clear included, is enabled unconditionally.
    /// </summary>
    public class LayerTagColourCommandRed : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class LayerTagColourCommandOrange : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class LayerTagColourCommandYellow : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }


    public class LayerTagColourCommandGreen : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class LayerTagColourCommandBlue : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class LayerTagColourCommandPurple : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class LayerTagColourCommandGrey : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class LayerTagColourCommandClear : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class SetRasterFillToolCommand : ViewCommand
    {
        #region Command Implementation
        /// <summary>
        /// Sets the tool on the current document rather than on a view, unlike FillContextComboBox.
        /// With no document open, the call does nothing.
        /// </summary>
        public override void Execute(object parameter)
        {
            var document = GetCurrentDocument();
            if (document != null)
            {
                // Make the raster fill tool active
                document.ToolType = ToolType.FillEffect;
            }
        }
        #endregion

    }

    public class SetRasterFillPrimaryCommand : ViewCommand
    {
    }

    public class SetRasterFillSecondaryCommand : ViewCommand
    {
    }

    public class SetMatteToolCommand : ViewCommand
    {
        #region Command Implementation
        /// <summary>
        /// Same shape as the raster fill tool command, but activates the matte effect tool.
        /// </summary>
        public override void Execute(object parameter)
        {
            var document = GetCurrentDocument();
            if (document != null)
            {
                // Make the matte fill tool active
                document.ToolType = ToolType.MatteEffect;
            }
        }
        #endregion

    }

    public class InpaintCommand : Command
    {
    }

    public class ToggleFrequencyLayerCommand : Command
    {
        #region Command Implementation

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    public class AssignICCProfileCommand : ViewCommand
    {
    }

    public class ConvertICCProfileCommand : ViewCommand
    {
    }

    public class ClipCanvasCommand : ViewCommand
    {
        #region Command implementation

        /// <summary>
        /// Enabled only for a document that has neither artboards nor multiple spreads. Because
        /// &amp;&amp; short-circuits, the null check guards the two property reads, and
        /// GetCurrentDocument is called up to three times. For example, a single-spread document
        /// with artboards gives false.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null && !GetCurrentDocument().HasArtboards && !GetCurrentDocument().HasMultipleSpreads;
        }

        #endregion
    }

    public class UnclipCanvasCommand : ViewCommand
    {
        #region Command implementation

        /// <summary>
        /// Uses the same rule as ClipCanvasCommand, so clipping and unclipping are offered for
        /// exactly the same documents.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null && !GetCurrentDocument().HasArtboards && !GetCurrentDocument().HasMultipleSpreads;
        }

        #endregion
    }

    public class DevelopRotateClockwiseCommand : ViewCommand
    {
        public override string IconName => "RotateClockwise";
    }

    public class DevelopRotateAnticlockwiseCommand : ViewCommand
    {
        public override string IconName => "RotateAnticlockwise";
    }

    public class SetBlendModeNormalCommand : SetBlendModeCommand
    {
        public SetBlendModeNormalCommand() : base(RendererBlendMode.Normal)
        {
        }
    }

    public class SetBlendModePigmentCommand : SetBlendModeCommand
    {
        public SetBlendModePigmentCommand() : base(RendererBlendMode.Pigment)
        {
        }
    }

}
