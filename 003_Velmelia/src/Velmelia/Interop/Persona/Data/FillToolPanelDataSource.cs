using System;
using Commands = Velmelia.Interop.Persona.Commands;
using Colours = Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for a tool panel for the Fill tool
    /// </summary>
    public partial class FillToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// Opacity of paint drawn by fill tool: 0.0 (transparent) to 1.0 (opaque)
        /// </summary>
        private double m_opacity;

        /// <summary>
        /// Blend mode of the fill tool
        /// </summary>
        private RasterBlendMode m_currentBlendMode;

        /// <summary>
        /// Temporary blend mode used to show previews of what the image would look like with a particular blend mode
        /// </summary>
        private RasterBlendMode m_previewBlendMode;

        /// <summary>
        /// Custom colour created by the swatches control popup
        /// </summary>
        private Velmelia.Interop.Persona.Colours.Colour m_customColour;

        /// <summary>
        /// Flood fill mode
        /// </summary>
        private int m_mode;

        /// <summary>
        /// Delegate command for editing custom colour
        /// </summary>
        private Commands.DelegateCommand m_endEditCustomColourCommand;

        /// <summary>
        /// Constructor
        /// </summary>
        public FillToolPanelDataSource()
        {
            // Opacity starts fully opaque; the setter does not clamp, so callers must keep values
            // within 0.0 to 1.0.
            m_opacity = 1.0; // default value

            // Tracks whether construction finished so a throw part-way still releases base
            // resources.
            bool constructed = false;
            try
            {
                {
                    // Needs Application.Current to be set; a null there throws and takes the
                    // cleanup path below.
                    Application app = Application.Current;
                    string title = app.GetString("FillToolPanel_Title");
                    Title = title;
                    ShowSplits = false;
                }
                m_endEditCustomColourCommand = new Commands.DelegateCommand(OnEndEditCustomColourCommand);
                constructed = true;
            }
            finally
            {
                // Only a failed constructor disposes here; after success the owner is responsible
                // for disposal.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Opacity of paint drawn by fill tool: 0.0 (transparent) to 1.0 (opaque)
        /// </summary>
        public virtual double Opacity
        {
            get { return m_opacity; }
            set
            {
                // Exact double comparison: any difference, however small, raises the hook and the
                // notification.
                if (m_opacity != value)
                {
                    m_opacity = value;
                    // Each setter calls its change hook before PropertyChanged, and none of them
                    // runs when the value is unchanged.
                    OnOpacityChanged();
                    OnPropertyChanged("Opacity");
                }
            }
        }

        /// <summary>
        /// Blend mode of the fill tool
        /// </summary>
        public virtual RasterBlendMode CurrentBlendMode
        {
            get { return m_currentBlendMode; }
            set
            {
                if (m_currentBlendMode != value)
                {
                    m_currentBlendMode = value;
                    OnCurrentBlendModeChanged();
                    OnPropertyChanged("CurrentBlendMode");
                }
            }
        }

        /// <summary>
        /// Temporary blend mode used to show previews of what the image would look like with a particular blend mode
        /// </summary>
        public virtual RasterBlendMode PreviewBlendMode
        {
            get { return m_previewBlendMode; }
            set
            {
                if (m_previewBlendMode != value)
                {
                    // Preview mode is stored separately, so previewing never overwrites
                    // CurrentBlendMode.
                    m_previewBlendMode = value;
                    OnPreviewBlendModeChanged();
                    OnPropertyChanged("PreviewBlendMode");
                }
            }
        }

        /// <summary>
        /// Custom colour created by the swatches control popup
        /// </summary>
        public virtual Velmelia.Interop.Persona.Colours.Colour CustomColour
        {
            get { return m_customColour; }
            set
            {
                // Uses the Colour type's inequality operator, so whether an equal but distinct
                // instance counts as a change depends on that type.
                if (m_customColour != value)
                {
                    m_customColour = value;
                    OnCustomColourChanged();
                    OnPropertyChanged("CustomColour");
                }
            }
        }

        /// <summary>
        /// Flood fill mode
        /// </summary>
        public virtual int Mode
        {
            get { return m_mode; }
            set
            {
                // Mode is a plain int and no range is checked here.
                if (m_mode != value)
                {
                    m_mode = value;
                    OnModeChanged();
                    OnPropertyChanged("Mode");
                }
            }
        }

        /// <summary>
        /// Delegate command for editing custom colour
        /// </summary>
        public virtual Commands.DelegateCommand EndEditCustomColourCommand
        {
            get { return m_endEditCustomColourCommand; }
        }

        /// <summary>
        /// Handle changes to the EndEditCustomColourCommand command
        /// </summary>
        /// <param name="object">The object that the command will be performed on.</param>
        private void OnEndEditCustomColourCommand(object @object)
        {
            // Ending the edit re-runs the change hook without PropertyChanged, so edits made in
            // place on the colour still reach the hook.
            OnCustomColourChanged();
        }

        /// <summary>
        /// Dispose of this object
        /// </summary>
        /// <param name="disposing">True if Dispose was called, false if from the finalizer</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Empty try blocks still ensure the base dispose runs with the caller's flag.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    } // eo class FillToolPanelDataSource
} // eo namespace Velmelia.Interop.Persona.Data
