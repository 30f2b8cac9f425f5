/*
 * Holds the settings of a bandpass mask and pushes each change out through the base class's
 * SendCommand. The settings are a radius, a low and a high band, invert and linear flags, and a
 * spline curve. Scalar and flag setters store the value, send the command, then raise the change
 * notice. The spline setter only raises the notice, so a curve change goes out when a continue,
 * end or cancel edit handler runs. Those handlers share m_savedSpline as a snapshot: end keeps the
 * current curve and drops the snapshot, while cancel restores a copy of it and sends that.
 */
using System;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A dataSource for the Bandpass Panel's Mask.
    /// </summary>
    public partial class BandpassMaskLayerPanelDataSource : MaskLayerPanelDataSource
    {
        /// <summary>
        /// The four edit commands are only stored and announced here; the work is done by the
        /// protected On...SplineEdit handlers below.
        /// </summary>
        private DelegateCommand m_beginSplineEditCommand;
        private DelegateCommand m_continueSplineEditCommand;
        private DelegateCommand m_endSplineEditCommand;
        private DelegateCommand m_cancelSplineEditCommand;

        private SplineSet m_spline;
        /// <summary>
        /// Snapshot used by the cancel handler; null means there is nothing to restore, and then
        /// cancel sends no command. Both end and cancel reset it to null.
        /// </summary>
        private SplineSet m_savedSpline;

        private bool m_invert;
        private bool m_linear;

        private double m_highBand;
        private double m_lowBand;
        private double m_radius;

        /// <summary>
        /// There is no equality check, so assigning the current value again still sends a command
        /// and raises the notice. HighBand and LowBand behave the same way, unlike Invert and
        /// Linear.
        /// </summary>
        public virtual double Radius
        {
            get { return m_radius; }
            set
            {
                m_radius = value;
                // The command is sent before the change notice, so by the time listeners hear of
                // the new value it has already been pushed out.
                OnRadiusChanged();
                OnPropertyChanged("Radius");
            }
        }

        public virtual bool Invert
        {
            get { return m_invert; }
            set
            {
                if (m_invert != value)
                {
                    m_invert = value;
                    OnInvertChanged();
                    OnPropertyChanged("Invert");
                }
            }
        }

        public virtual bool Linear
        {
            get { return m_linear; }
            set
            {
                if (m_linear != value)
                {
                    m_linear = value;
                    OnLinearChanged();
                    OnPropertyChanged("Linear");
                }
            }
        }

        public virtual double HighBand
        {
            get { return m_highBand; }
            set
            {
                m_highBand = value;
                OnHighBandChanged();
                OnPropertyChanged("HighBand");
            }
        }

        public virtual double LowBand
        {
            get { return m_lowBand; }
            set
            {
                m_lowBand = value;
                OnLowBandChanged();
                OnPropertyChanged("LowBand");
            }
        }

        /// <summary>
        /// Setting the curve raises only the change notice and sends nothing; the curve reaches
        /// SendCommand when a continue, end or cancel handler runs.
        /// </summary>
        public virtual SplineSet Spline
        {
            get { return m_spline; }
            set
            {
                if (!object.Equals(m_spline, value))
                {
                    m_spline = value;
                    OnPropertyChanged("Spline");
                }
            }
        }

        public virtual DelegateCommand BeginSplineEditCommand
        {
            get { return m_beginSplineEditCommand; }
            set
            {
                if (!object.Equals(m_beginSplineEditCommand, value))
                {
                    m_beginSplineEditCommand = value;
                    OnPropertyChanged("BeginSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand ContinueSplineEditCommand
        {
            get { return m_continueSplineEditCommand; }
            set
            {
                if (!object.Equals(m_continueSplineEditCommand, value))
                {
                    m_continueSplineEditCommand = value;
                    OnPropertyChanged("ContinueSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand EndSplineEditCommand
        {
            get { return m_endSplineEditCommand; }
            set
            {
                if (!object.Equals(m_endSplineEditCommand, value))
                {
                    m_endSplineEditCommand = value;
                    OnPropertyChanged("EndSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand CancelSplineEditCommand
        {
            get { return m_cancelSplineEditCommand; }
            set
            {
                if (!object.Equals(m_cancelSplineEditCommand, value))
                {
                    m_cancelSplineEditCommand = value;
                    OnPropertyChanged("CancelSplineEditCommand");
                }
            }
        }

        protected void OnRadiusChanged()
        {
            SendCommand();
        }

        protected void OnInvertChanged()
        {
            SendCommand();
        }

        protected void OnLinearChanged()
        {
            SendCommand();
        }

        protected void OnHighBandChanged()
        {
            SendCommand();
        }

        protected void OnLowBandChanged()
        {
            SendCommand();
        }

        /// <summary>
        /// Continue sends the current curve and leaves preview and the snapshot alone, so it can
        /// run many times during one edit.
        /// </summary>
        protected void OnContinueSplineEdit(object parameter)
        {
            SendCommand();
        }

        protected void OnEndSplineEdit(object parameter)
        {
            // Preview is cleared first, so the flag is already false when SendCommand runs for the
            // final curve.
            IsPreview = false;
            SendCommand();
            // Dropping the snapshot means a later cancel without a new snapshot leaves the curve
            // as it is.
            m_savedSpline = null;
        }

        protected void OnCancelSplineEdit(object parameter)
        {
            // Preview is cleared even when there is no snapshot; in that case nothing is restored
            // and no command is sent.
            IsPreview = false;
            if (m_savedSpline != null)
            {
                // A copy of the snapshot is restored, so later edits to the curve cannot change
                // the saved state; it is set through Spline, so the change notice is raised.
                Spline = new SplineSet(m_savedSpline);
                SendCommand();
            }

            m_savedSpline = null;
        }
    }
}
