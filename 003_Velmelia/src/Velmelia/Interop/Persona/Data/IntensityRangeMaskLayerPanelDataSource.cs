using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Commands;
    using System.Windows;

    /// <summary>
    /// Intensity Mask Features Panel
    /// </summary>
    public partial class IntensityRangeMaskLayerPanelDataSource : MaskLayerPanelDataSource
    {
        /// <summary>
        /// Spline edits follow a begin, continue, then end or cancel sequence through these four
        /// commands, which are assigned from outside.
        /// </summary>
        private DelegateCommand m_beginSplineEditCommand;
        private DelegateCommand m_continueSplineEditCommand;
        private DelegateCommand m_endSplineEditCommand;
        private DelegateCommand m_cancelSplineEditCommand;
        private SplineSet m_spline;
        /// <summary>
        /// Copy of the curve used to restore it on cancel. It is cleared when an edit ends or is
        /// cancelled, so null means no restore point is held.
        /// </summary>
        private SplineSet m_savedSpline;
        private bool m_invert;
        private bool m_linear;
        private double m_radius;

        /// <summary>
        /// Gets or sets the radius property.
        /// </summary>
        public virtual double Radius
        {
            get
            {
                return this.m_radius;
            }

            // Unlike the other setters this one has no equality check, so setting the same radius
            // still sends the mask command and raises the change notification.
            set
            {
                this.m_radius = value;
                this.OnRadiusChanged();
                this.OnPropertyChanged("Radius");
            }
        }

        /// <summary>
        /// Gets or sets the Invert property.
        /// </summary>
        public virtual bool Invert
        {
            get
            {
                return this.m_invert;
            }

            set
            {
                // Equal values return early, so no command is sent and no change notification is
                // raised.
                if (!EqualityComparer<bool>.Default.Equals(this.m_invert, value))
                {
                    this.m_invert = value;
                    this.OnInvertChanged();
                    this.OnPropertyChanged("Invert");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Linear property.
        /// </summary>
        public virtual bool Linear
        {
            get
            {
                return this.m_linear;
            }

            set
            {
                if (!EqualityComparer<bool>.Default.Equals(this.m_linear, value))
                {
                    // The mask command is sent from the OnLinearChanged hook, before the
                    // notification.
                    this.m_linear = value;
                    this.OnLinearChanged();
                    this.OnPropertyChanged("Linear");
                }
            }
        }

        /// <summary>
        /// Gets or sets the spline property.
        /// </summary>
        public virtual SplineSet Spline
        {
            get
            {
                return this.m_spline;
            }

            set
            {
                // Reference or Equals comparison decides; changing the contents of the current
                // SplineSet in place raises no notification.
                if (!EqualityComparer<SplineSet>.Default.Equals(this.m_spline, value))
                {
                    // Assigning a curve does not send the mask command; the spline edit commands
                    // send it.
                    this.m_spline = value;
                    this.OnPropertyChanged("Spline");
                }
            }
        }

        /// <summary>
        /// Gets or sets the canvas command property.
        /// </summary>
        public virtual DelegateCommand BeginSplineEditCommand
        {
            get
            {
                return this.m_beginSplineEditCommand;
            }

            set
            {
                if (!EqualityComparer<DelegateCommand>.Default.Equals(this.m_beginSplineEditCommand, value))
                {
                    this.m_beginSplineEditCommand = value;
                    this.OnPropertyChanged("BeginSplineEditCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the canvas command property.
        /// </summary>
        public virtual DelegateCommand ContinueSplineEditCommand
        {
            get
            {
                return this.m_continueSplineEditCommand;
            }

            set
            {
                if (!EqualityComparer<DelegateCommand>.Default.Equals(this.m_continueSplineEditCommand, value))
                {
                    this.m_continueSplineEditCommand = value;
                    this.OnPropertyChanged("ContinueSplineEditCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the canvas command property.
        /// </summary>
        public virtual DelegateCommand EndSplineEditCommand
        {
            get
            {
                return this.m_endSplineEditCommand;
            }

            set
            {
                if (!EqualityComparer<DelegateCommand>.Default.Equals(this.m_endSplineEditCommand, value))
                {
                    this.m_endSplineEditCommand = value;
                    this.OnPropertyChanged("EndSplineEditCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the canvas command property.
        /// </summary>
        public virtual DelegateCommand CancelSplineEditCommand
        {
            get
            {
                return this.m_cancelSplineEditCommand;
            }

            set
            {
                if (!EqualityComparer<DelegateCommand>.Default.Equals(this.m_cancelSplineEditCommand, value))
                {
                    this.m_cancelSplineEditCommand = value;
                    this.OnPropertyChanged("CancelSplineEditCommand");
                }
            }
        }

        /// <summary>
        /// Called when the Radius property changes.
        /// </summary>
        protected void OnRadiusChanged()
        {
            this.SendCommand();
        }

        /// <summary>
        /// Called when the Invert property changes.
        /// </summary>
        protected void OnInvertChanged()
        {
            this.SendCommand();
        }

        /// <summary>
        /// Called when the Linear property changes.
        /// </summary>
        protected void OnLinearChanged()
        {
            this.SendCommand();
        }

        /// <summary>
        /// Called while editing of the mask continues
        /// </summary>
        /// <param name="parameter">unused</param>
        protected void OnContinueSplineEdit(object parameter)
        {
            // The command is sent on every continue step, so the mask follows the curve while it
            // is dragged.
            this.SendCommand();
        }

        /// <summary>
        /// Ends the preview and applies the final curve, then drops the restore copy so a later
        /// cancel cannot revert a finished edit.
        /// </summary>
        protected void OnEndSplineEdit(object parameter)
        {
            // Preview is cleared before sending so the command goes out as a final, non-preview
            // change.
            this.IsPreview = false;
            this.SendCommand();
            this.m_savedSpline = null;
        }

        protected void OnCancelSplineEdit(object parameter)
        {
            this.IsPreview = false;
            // Without a restore copy, cancel only leaves preview and sends nothing.
            if (this.m_savedSpline != null)
            {
                // A copy is made so later edits to the live curve cannot change the saved one. It is
                // assigned through the Spline property, so the Spline change notification is raised.
                this.Spline = new SplineSet(this.m_savedSpline);
                this.SendCommand();
            }
            
            this.m_savedSpline = null;
        }

    }
}
