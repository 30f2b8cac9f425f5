/*
 * Holds the settings of a hue-range mask and forwards changes through the base class's
 * SendCommand. The settings are a radius, an invert flag, wheel parameters, and two spline curves
 * for the in ramp and the out ramp. Radius, Invert and WheelParams send a command from their
 * setters, before raising the change notice. The ramp curves only raise the notice and are sent by
 * their continue, end and cancel edit handlers. Each ramp has its own snapshot field and its own
 * four edit commands, so the two edit sessions share no state. InRampGeometries and
 * OutRampGeometries supply default curve choices, with the out ramp set built from the same
 * defaults mirrored horizontally.
 */
using System;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A dataSource for the HueRange Panel's Mask.
    /// </summary>
    public class HueRangeMaskLayerPanelDataSource : MaskLayerPanelDataSource
    {
        private bool m_invert;
        private double m_radius;

        /// <summary>
        /// Snapshot used by OnCancelInRampSplineEdit; null means there is nothing to restore. Only
        /// the in ramp end and cancel handlers clear it.
        /// </summary>
        private SplineSet m_inRampSpline;
        private SplineSet m_savedInRampSpline;

        /// <summary>
        /// The out ramp keeps its own curve and snapshot, independent of the in ramp fields above.
        /// </summary>
        private SplineSet m_outRampSpline;
        private SplineSet m_savedOutRampSpline;

        private HSLParams m_wheelParams;
        private string m_rangeLabel;
        private int m_wheelRange;

        private DelegateCommand m_beginInRampSplineEditCommand;
        private DelegateCommand m_continueInRampSplineEditCommand;
        private DelegateCommand m_endInRampSplineEditCommand;
        private DelegateCommand m_cancelInRampSplineEditCommand;

        private DelegateCommand m_beginOutRampSplineEditCommand;
        private DelegateCommand m_continueOutRampSplineEditCommand;
        private DelegateCommand m_endOutRampSplineEditCommand;
        private DelegateCommand m_cancelOutRampSplineEditCommand;

        private DelegateCommand m_pickerCommand;

        /// <summary>
        /// As in the bandpass source, Radius has no equality check, so re-assigning the same value
        /// still sends a command and raises the notice.
        /// </summary>
        public virtual double Radius
        {
            get { return m_radius; }
            set
            {
                m_radius = value;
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

        public virtual HSLParams WheelParams
        {
            get { return m_wheelParams; }
            set
            {
                // A value equal to the current one under object.Equals is ignored: no command is
                // sent and no notice is raised.
                if (!object.Equals(m_wheelParams, value))
                {
                    m_wheelParams = value;
                    OnWheelParamsChanged();
                    OnPropertyChanged("WheelParams");
                }
            }
        }

        public virtual int WheelRange
        {
            get { return m_wheelRange; }
        }

        public virtual string RangeLabel
        {
            get { return m_rangeLabel; }
        }

        /// <summary>
        /// Setting either ramp curve only raises its notice; the curve is sent when the matching
        /// continue, end or cancel handler calls SendCommand.
        /// </summary>
        public virtual SplineSet InRampSpline
        {
            get { return m_inRampSpline; }
            set
            {
                if (!object.Equals(m_inRampSpline, value))
                {
                    m_inRampSpline = value;
                    OnPropertyChanged("InRampSpline");
                }
            }
        }

        public virtual SplineSet OutRampSpline
        {
            get { return m_outRampSpline; }
            set
            {
                if (!object.Equals(m_outRampSpline, value))
                {
                    m_outRampSpline = value;
                    OnPropertyChanged("OutRampSpline");
                }
            }
        }

        /// <summary>
        /// Each ramp has a begin, continue, end and cancel command. These properties only store and
        /// announce them; the handlers are the protected methods further down.
        /// </summary>
        public virtual DelegateCommand BeginInRampSplineEditCommand
        {
            get { return m_beginInRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_beginInRampSplineEditCommand, value))
                {
                    m_beginInRampSplineEditCommand = value;
                    OnPropertyChanged("BeginInRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand ContinueInRampSplineEditCommand
        {
            get { return m_continueInRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_continueInRampSplineEditCommand, value))
                {
                    m_continueInRampSplineEditCommand = value;
                    OnPropertyChanged("ContinueInRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand EndInRampSplineEditCommand
        {
            get { return m_endInRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_endInRampSplineEditCommand, value))
                {
                    m_endInRampSplineEditCommand = value;
                    OnPropertyChanged("EndInRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand CancelInRampSplineEditCommand
        {
            get { return m_cancelInRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_cancelInRampSplineEditCommand, value))
                {
                    m_cancelInRampSplineEditCommand = value;
                    OnPropertyChanged("CancelInRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand BeginOutRampSplineEditCommand
        {
            get { return m_beginOutRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_beginOutRampSplineEditCommand, value))
                {
                    m_beginOutRampSplineEditCommand = value;
                    OnPropertyChanged("BeginOutRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand ContinueOutRampSplineEditCommand
        {
            get { return m_continueOutRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_continueOutRampSplineEditCommand, value))
                {
                    m_continueOutRampSplineEditCommand = value;
                    OnPropertyChanged("ContinueOutRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand EndOutRampSplineEditCommand
        {
            get { return m_endOutRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_endOutRampSplineEditCommand, value))
                {
                    m_endOutRampSplineEditCommand = value;
                    OnPropertyChanged("EndOutRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand CancelOutRampSplineEditCommand
        {
            get { return m_cancelOutRampSplineEditCommand; }
            set
            {
                if (!object.Equals(m_cancelOutRampSplineEditCommand, value))
                {
                    m_cancelOutRampSplineEditCommand = value;
                    OnPropertyChanged("CancelOutRampSplineEditCommand");
                }
            }
        }

        public virtual DelegateCommand PickerCommand
        {
            get { return m_pickerCommand; }
            set
            {
                if (!object.Equals(m_pickerCommand, value))
                {
                    m_pickerCommand = value;
                    OnPropertyChanged("PickerCommand");
                }
            }
        }

        /// <summary>
        /// Each read builds a new collection from SplineFactory.GetDefaultSplines(). A binding that
        /// reads the property twice therefore gets two distinct collections, and changes to one do
        /// not show in the other.
        /// </summary>
        public ObservableCollection<SplineSet> InRampGeometries
        {
            get
            {
                ObservableCollection<SplineSet> geometries = new ObservableCollection<SplineSet>();

                foreach (SplineSet geometry in SplineFactory.GetDefaultSplines())
                {
                    geometries.Add(geometry);
                }

                GC.KeepAlive(this);

                return geometries;
            }
        }

        public ObservableCollection<SplineSet> OutRampGeometries
        {
            get
            {
                ObservableCollection<SplineSet> outGeometries = new ObservableCollection<SplineSet>();

                // FlipHorizontally is called on each default geometry before it is added, so the
                // out ramp choices are the in ramp defaults mirrored rather than separate shapes.
                foreach (SplineSet geometry in SplineFactory.GetDefaultSplines())
                {
                    geometry.FlipHorizontally();
                    outGeometries.Add(geometry);
                }

                GC.KeepAlive(this);

                return outGeometries;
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

        /// <summary>
        /// A wheel change is sent at once, like Radius and Invert, with no edit session or snapshot
        /// involved.
        /// </summary>
        protected void OnWheelParamsChanged()
        {
            SendCommand();
        }

        /// <summary>
        /// Continue sends the current in ramp curve and leaves preview and the snapshot alone, so
        /// it can run many times during one edit.
        /// </summary>
        protected void OnContinueInRampSplineEdit(object parameter)
        {
            SendCommand();
        }

        protected void OnEndInRampSplineEdit(object parameter)
        {
            // Preview is cleared first, so the flag is already false when SendCommand runs for the
            // final in ramp curve.
            IsPreview = false;
            SendCommand();
            m_savedInRampSpline = null;
        }

        protected void OnCancelInRampSplineEdit(object parameter)
        {
            // Preview is cleared whether or not a snapshot exists; without one, the curve stays as
            // it is and no command goes out.
            IsPreview = false;
            if (m_savedInRampSpline != null)
            {
                // Restores a copy through InRampSpline, which raises its change notice so the view
                // shows the restored curve.
                InRampSpline = new SplineSet(m_savedInRampSpline);
                SendCommand();
            }

            // Clearing the snapshot after either branch ends the session, so a second cancel right
            // after does nothing.
            m_savedInRampSpline = null;
        }

        protected void OnContinueOutRampSplineEdit(object parameter)
        {
            SendCommand();
        }

        protected void OnEndOutRampSplineEdit(object parameter)
        {
            // This follows the same sequence as the in ramp end handler, but only the out ramp
            // snapshot is dropped. An in ramp snapshot held at the same time is kept.
            IsPreview = false;
            SendCommand();
            m_savedOutRampSpline = null;
        }

        protected void OnCancelOutRampSplineEdit(object parameter)
        {
            IsPreview = false;
            if (m_savedOutRampSpline != null)
            {
                // A copy goes back through OutRampSpline, so the snapshot object itself is never
                // handed out, and the setter raises the change notice for the view.
                OutRampSpline = new SplineSet(m_savedOutRampSpline);
                SendCommand();
            }

            m_savedOutRampSpline = null;
        }
    }
}
