using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.UserInterface;
using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Commands
{
    #region View overlay commands
    /// <summary>
    /// Show bleed area command
    /// </summary>
    public class ToggleBleedCommand : ToggleViewOverlayCommand
    {
            /// <summary>
            /// creates a new instance of the ToggleBleedCommand class.
            /// </summary>
            public ToggleBleedCommand()
                : base(OverlayType.Bleed)
            { }
        
    }

    /// <summary>
    /// Toggle clip to spread canvas command
    /// </summary>
    public class ClipToCanvasCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ClipToCanvasCommand class.
        /// </summary>
        public ClipToCanvasCommand()
            : base(OverlayType.ClipToSpread)
        { }
        /// <inheritdoc />
        public override unsafe bool CanExecute(object parameter)
        {
            // The view and its render control may be absent, so both are null-checked before the
            // native window is reached.
            DocumentRenderControl renderControl = GetCurrentView()?.RenderControl;
            // GetWindow returns a native pointer, so this code must run in an unsafe context.
            DocumentRenderWindow* window = renderControl != null ? renderControl.GetWindow() : null;
            // A null window means nothing is rendered yet, and the command is then disabled.
            if (window != null)
            {
                // While the window has a fixed clip, the user cannot toggle the clip, so the
                // command is enabled only when the clip is not fixed.
                if (!window->IsClipFixed())
                    return true;

                return false;
            }
            // The command is disabled when there is no view, render control or window.
            return false;
        }

    }

    /// <summary>
    /// Show margins command
    /// </summary>
    public class ToggleMarginsCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleMarginsCommand class.
        /// </summary>
        public ToggleMarginsCommand()
            : base(OverlayType.Margins)
        { }
    }

    /// <summary>
    /// Show guides command
    /// </summary>
    public class ToggleGuidesCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleGuidesCommand class.
        /// </summary>
        public ToggleGuidesCommand()
            : base(OverlayType.Guides)
        { }
    }

    /// <summary>
    /// Show grid command
    /// </summary>
    public class ToggleGridCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleGridCommand class.
        /// </summary>
        public ToggleGridCommand()
            : base(OverlayType.Grid)
        { }
    }

    /// <summary>
    /// Show pixel grid command
    /// </summary>
    public class TogglePixelGridCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the TogglePixelGridCommand class.
        /// </summary>
        public TogglePixelGridCommand()
            : base(OverlayType.PixelGrid)
        { }
    }

    /// <summary>
    /// Show baseline grid command
    /// </summary>
    public class ToggleBaselineGridCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleBaselineGridCommand class.
        /// </summary>
        public ToggleBaselineGridCommand()
            : base(OverlayType.BaselineGrid)
        { }
    }

    /// <summary>
    /// Show column guides command
    /// </summary>
    public class ToggleColumnGuidesCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleColumnGuidesCommand class.
        /// </summary>
        public ToggleColumnGuidesCommand()
            : base(OverlayType.ColumnGuides)
        { }
    }

    /// <summary>
    /// Show text flow command
    /// </summary>
    public class ToggleShowTextFlowCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleShowTextFlowCommand class.
        /// </summary>
        public ToggleShowTextFlowCommand()
            : base(OverlayType.TextFlow)
        { }
    }

    /// <summary>
    /// Show hyperlink underline command
    /// </summary>
    public class ToggleShowHyperlinksCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleShowHyperlinksCommand class.
        /// </summary>
        public ToggleShowHyperlinksCommand()
            : base(OverlayType.Hyperlinks)
        { }
    }

    /// <summary>
    /// Show page edges in Preview command
    /// </summary>
    public class ToggleShowPageEdgesInPreviewCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleShowPageEdgesInPreviewCommand class.
        /// </summary>
        public ToggleShowPageEdgesInPreviewCommand()
            : base(OverlayType.PageEdgesInPreview)
        { }

        /// <inheritdoc />
        public override bool CanExecute(object parameter)
        {
            // The view or its document may be null, and the null-conditional operator covers both.
            Document document = GetCurrentView()?.Document;
            // Page edges only matter with more than one spread, so a single-spread or missing
            // document disables the command.
            bool ret = document?.HasMultipleSpreads??false;
            // Keeps the command reachable until the native document query returns.
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// Show slices
    /// </summary>
    public class ToggleShowSlicesCommand : ToggleViewOverlayCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleShowSlicesCommand class.
        /// </summary>
        public ToggleShowSlicesCommand()
            : base(OverlayType.Slices)
        { }
    }
    #endregion
    #region Ruler and Pixel Selection commands

    /// <summary>
    /// Toggles the display of the rulers
    /// </summary>
    public class ToggleRulersCommand : CheckedViewCommand
    {
        /// <summary>
        /// creates a new instance of the ToggleRulersCommand class.
        /// </summary>
        public ToggleRulersCommand()
        {
            // Rulers are an application-wide setting, not a per-view one, so the command listens
            // to settings changes instead of active-view changes.
            GetSettings<ApplicationSettings>().PropertyChanged += ApplicationSettings_PropertyChanged;
            // Keeps the command reachable until the event handler is attached.
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // The settings object is shared, so the new value applies to every view.
            ApplicationSettings appSettings = GetSettings<ApplicationSettings>();
            // Setting the value raises PropertyChanged, which refreshes the checked mark through
            // the handler below.
            appSettings.ShowRulers = !appSettings.ShowRulers;
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        protected override bool? ValidateIsChecked()
        {
            // This reads the setting directly, so the item reflects it even when no view is open.
            bool ret = GetSettings<ApplicationSettings>().ShowRulers;
            GC.KeepAlive(this);
            return ret;
        }

        private void ApplicationSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Using nameof keeps the check in step if the property is renamed.
            string propertyName = nameof(ApplicationSettings.ShowRulers);
            // Changes to other settings are ignored so that the mark is not refreshed needlessly.
            if (e.PropertyName == propertyName)
            {
                UpdateIsChecked();
            }
        }
        
      
    }
    /// <summary>
    /// Toggles the pixel selection for render window
    /// </summary>
    public class TogglePixelSelectionCommand : CheckedViewCommand
    {
        /// <summary>
        /// creates a new instance of the TogglePixelSelectionCommand class.
        /// </summary>
        public TogglePixelSelectionCommand()
            : base()
        { }
        /// <inheritdoc />
        public override unsafe void Execute(object parameter)
        {
            // The view and its render control are null-checked before the native window pointer is
            // taken.
            DocumentRenderControl renderControl = GetCurrentView()?.RenderControl;
            // GetWindow returns a raw native pointer, which is only dereferenced after the null
            // check.
            DocumentRenderWindow* window = renderControl != null ? renderControl.GetWindow() : null;
            if (window != null)
            {

                // This reads and writes the native pixel-selection flag in one step, so the toggle
                // follows the window's current state.
                window->SetPixelSelection(!window->GetPixelSelection());
            }
            // Keeps the command reachable until the native calls have finished.
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        protected override unsafe bool? ValidateIsChecked()
        {
            // This uses the same null chain as Execute, so it works when no view or window exists.
            DocumentRenderControl renderControl = GetCurrentView()?.RenderControl;
            DocumentRenderWindow* window = renderControl != null ? renderControl.GetWindow() : null;
            if (window != null)
            {
                // The result is the state reported by GetPixelSelection.
                return window->GetPixelSelection();
            }
            // With no window the item shows as unchecked.
            return false;
        }
    }
    #endregion
    #region Zoom commands
    /// <summary>
    /// Zoom in command
    /// </summary>
    public class ZoomInCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // This assumes a current view exists; the base CanExecute is expected to guard against
            // none.
            GetCurrentView().ZoomIn();
            // Keeps the command reachable across the native zoom call.
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        public override bool CanRepeat => true;

        /// <summary>
        /// creates a new instance of the ZoomInCommand class.
        /// </summary>
        public ZoomInCommand() { }
    }

    /// <summary>
    /// Zoom out command
    /// </summary>
    public class ZoomOutCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // This assumes a current view exists, as ZoomIn does.
            GetCurrentView().ZoomOut();
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        public override bool CanRepeat => true;

        /// <summary>
        /// creates a new instance of the ZoomOutCommand class.
        /// </summary>
        public ZoomOutCommand()
        {
        }
    }

    /// <summary>
    /// Zoom in 10% command
    /// </summary>
    public class ZoomInTabletCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // This is the smaller-step zoom in; CanRepeat lets the action repeat while held.
            GetCurrentView().ZoomInTablet();
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        public override bool CanRepeat => true;

        /// <summary>
        /// creates a new instance of the ZoomInTabletCommand class.
        /// </summary>
        public ZoomInTabletCommand() { }
    }

    /// <summary>
    /// Zoom out 10% command
    /// </summary>
    public class ZoomOutTabletCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // This is the smaller-step zoom out, and it repeats in the same way as zoom in.
            GetCurrentView().ZoomOutTablet();
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        public override bool CanRepeat => true;

        /// <summary>
        /// creates a new instance of the ZoomOutTabletCommand class.
        /// </summary>
        public ZoomOutTabletCommand()
        {
        }
    }


    /// <summary>
    /// Zoom to fit command
    /// </summary>
    public class ZoomToFitCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // There is no CanRepeat override here, so fit zooms run once per invocation.
            GetCurrentView().ZoomToFit();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to width command
    /// </summary>
    public class ZoomToWidthCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            GetCurrentView().ZoomToWidth();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to selection command
    /// </summary>
    public class ZoomToSelectionCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // What happens with an empty selection is left to the view.
            GetCurrentView().ZoomToSelection();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to document command
    /// </summary>
    public class ZoomToDocumentCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            GetCurrentView().ZoomToDocument();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to 50% size command
    /// </summary>
    public class ZoomTo50Command : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // Fixed-level zooms do not repeat, because repeating would give the same level again.
            GetCurrentView().ZoomTo50();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to 100% size command
    /// </summary>
    public class ZoomTo100Command : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            GetCurrentView().ZoomTo100();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to 150% size command
    /// </summary>
    public class ZoomTo150Command : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            GetCurrentView().ZoomTo150();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to 200% size command
    /// </summary>
    public class ZoomTo200Command : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            GetCurrentView().ZoomTo200();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to 400% size command
    /// </summary>
    public class ZoomTo400Command : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            GetCurrentView().ZoomTo400();
            GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Zoom to 800% size command
    /// </summary>
    public class ZoomTo800Command : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            GetCurrentView().ZoomTo800();
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Zoom to actual size as specified by printer driver command
    /// </summary>
    public class ZoomToActualSizeCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // The actual size depends on the printer driver's reported resolution rather than the
            // screen.
            GetCurrentView().ZoomToActualSize();
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Zoom to actual pixel size for the display
    /// </summary>
    public class ZoomToPixelSizeCommand : ViewCommand
    {
        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // This zooms so that one document pixel maps to one display pixel.
            GetCurrentView().ZoomToPixelSize();
            GC.KeepAlive(this);
        }
    }
    #endregion
}
