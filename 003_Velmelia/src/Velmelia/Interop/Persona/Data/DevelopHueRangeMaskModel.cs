/*
 * Holds the settings of a mask keyed on a hue wheel (radius, invert flag, wheel parameters and two
 * ramp splines) and reports every change that affects the mask to the base DevelopMaskModel
 * through OnParamsChanged. Setters raise PropertyChanged for bindings. The radius, invert and
 * wheel setters also call OnParamsChanged, while the spline setters only notify and leave the mask
 * update to the edit handlers. Each ramp edit runs as a session: continue steps push the live
 * spline, end clears the preview flag and drops the saved copy, and cancel restores that copy when
 * one exists. The picker handler forwards to the owner.
 */
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
    public partial class DevelopHueRangeMaskModel : DevelopMaskModel
    {
        System.Boolean m_invert;
        System.Double m_radius;
        SplineSet m_inRampSpline;
        /// <summary>
        /// Copy of the in-ramp spline held during an edit so cancel can restore it; both end and
        /// cancel set it back to null.
        /// </summary>
        SplineSet m_savedInRampSpline;
        SplineSet m_outRampSpline;
        /// <summary>
        /// Same role as m_savedInRampSpline, for the out-ramp spline.
        /// </summary>
        SplineSet m_savedOutRampSpline;
        HSLParams m_wheelParams;
        System.String m_rangeLabel;
        System.Int32 m_wheelRange;
        DelegateCommand m_beginInRampSplineEditCommand;
        DelegateCommand m_continueInRampSplineEditCommand;
        DelegateCommand m_endInRampSplineEditCommand;
        DelegateCommand m_cancelInRampSplineEditCommand;
        DelegateCommand m_beginOutRampSplineEditCommand;
        DelegateCommand m_continueOutRampSplineEditCommand;
        DelegateCommand m_endOutRampSplineEditCommand;
        DelegateCommand m_cancelOutRampSplineEditCommand;
        DelegateCommand m_pickerCommand;

        #region Properties

        public virtual System.Double Radius
        {
            get => m_radius;
            // There is no equality check here, so every assignment, even of the current value,
            // calls OnParamsChanged and raises PropertyChanged.
            set
            {
                m_radius = value;
                OnParamsChanged();
                OnPropertyChanged(nameof(Radius));
            }
        }

        public virtual System.Boolean Invert
        {
            // U1 marshals the bool as a single byte at the native boundary instead of the default
            // four-byte form; the setter parameter is marshalled the same way.
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_invert;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_invert != value)
                {
                    m_invert = value;
                    OnParamsChanged();
                    OnPropertyChanged(nameof(Invert));
                }
            }
        }

        public virtual HSLParams WheelParams
        {
            get => m_wheelParams;
            set
            {
                // Object.Equals handles null on either side; an equal value, by HSLParams' own
                // equality, causes neither a mask update nor a notification.
                if (!System.Object.Equals(m_wheelParams, value))
                {
                    m_wheelParams = value;
                    OnParamsChanged();
                    OnPropertyChanged(nameof(WheelParams));
                }
            }
        }

        public virtual System.Int32 WheelRange => m_wheelRange;

        public virtual System.String RangeLabel => m_rangeLabel;

        public virtual SplineSet InRampSpline
        {
            get => m_inRampSpline;
            set
            {
                // Assigning a spline only raises PropertyChanged and does not update the mask; the
                // continue, end and cancel handlers call OnParamsChanged themselves.
                if (!System.Object.Equals(m_inRampSpline, value))
                {
                    m_inRampSpline = value;
                    OnPropertyChanged(nameof(InRampSpline));
                }
            }
        }

        public virtual SplineSet OutRampSpline
        {
            get => m_outRampSpline;
            set
            {
                if (!System.Object.Equals(m_outRampSpline, value))
                {
                    m_outRampSpline = value;
                    OnPropertyChanged(nameof(OutRampSpline));
                }
            }
        }

        /// <summary>
        /// Each command setter, here and below, raises PropertyChanged only when a different
        /// instance is assigned, so bound controls pick up a replaced command.
        /// </summary>
        public virtual DelegateCommand BeginInRampSplineEditCommand
        {
            get => m_beginInRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_beginInRampSplineEditCommand, value))
                {
                    m_beginInRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(BeginInRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand ContinueInRampSplineEditCommand
        {
            get => m_continueInRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_continueInRampSplineEditCommand, value))
                {
                    m_continueInRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(ContinueInRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand EndInRampSplineEditCommand
        {
            get => m_endInRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_endInRampSplineEditCommand, value))
                {
                    m_endInRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(EndInRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand CancelInRampSplineEditCommand
        {
            get => m_cancelInRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_cancelInRampSplineEditCommand, value))
                {
                    m_cancelInRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(CancelInRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand BeginOutRampSplineEditCommand
        {
            get => m_beginOutRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_beginOutRampSplineEditCommand, value))
                {
                    m_beginOutRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(BeginOutRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand ContinueOutRampSplineEditCommand
        {
            get => m_continueOutRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_continueOutRampSplineEditCommand, value))
                {
                    m_continueOutRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(ContinueOutRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand EndOutRampSplineEditCommand
        {
            get => m_endOutRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_endOutRampSplineEditCommand, value))
                {
                    m_endOutRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(EndOutRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand CancelOutRampSplineEditCommand
        {
            get => m_cancelOutRampSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_cancelOutRampSplineEditCommand, value))
                {
                    m_cancelOutRampSplineEditCommand = value;
                    OnPropertyChanged(nameof(CancelOutRampSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand PickerCommand
        {
            get => m_pickerCommand;
            set
            {
                if (!System.Object.Equals(m_pickerCommand, value))
                {
                    m_pickerCommand = value;
                    OnPropertyChanged(nameof(PickerCommand));
                }
            }
        }

        #endregion

        public System.Collections.ObjectModel.ObservableCollection<SplineSet> InRampGeometries
        {
            get
            {
                // A new collection is built on every read, so adding to or removing from the
                // returned list never affects later reads.
                System.Collections.ObjectModel.ObservableCollection<SplineSet> result = new System.Collections.ObjectModel.ObservableCollection<SplineSet>();
                foreach (SplineSet g in SplineFactory.GetDefaultSplines())
                {
                    result.Add(g);
                }
                // Keeps this model reachable until the collection has been built.
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<SplineSet> OutRampGeometries
        {
            get
            {
                System.Collections.ObjectModel.ObservableCollection<SplineSet> result = new System.Collections.ObjectModel.ObservableCollection<SplineSet>();
                foreach (SplineSet g in SplineFactory.GetDefaultSplines())
                {
                    // Each default shape is mirrored before it is added, so the out-ramp presets
                    // are the in-ramp ones flipped; the flip acts on g in place.
                    g.FlipHorizontally();
                    result.Add(g);
                }
                System.GC.KeepAlive(this);
                return result;
            }
        }

        #region Methods

        /// <summary>
        /// These three handlers only forward to OnParamsChanged; the matching setters already call
        /// it themselves.
        /// </summary>
        public void OnRadiusChanged()
        {
            OnParamsChanged();
        }

        public void OnInvertChanged()
        {
            OnParamsChanged();
        }

        public void OnWheelParamsChanged()
        {
            OnParamsChanged();
        }

        /// <summary>
        /// Each intermediate edit step pushes the current in-ramp spline to the mask through
        /// OnParamsChanged.
        /// </summary>
        public void OnContinueInRampSplineEdit(object parameter)
        {
            OnParamsChanged();
        }

        public void OnEndInRampSplineEdit(object parameter)
        {
            // IsPreview is cleared before OnParamsChanged, so the update that follows already sees
            // the flag as false.
            IsPreview = false;
            OnParamsChanged();
            // With the saved copy gone, a later cancel finds nothing to restore and only resets
            // the preview flag.
            m_savedInRampSpline = null;
        }

        /// <summary>
        /// With no saved copy nothing is restored and only the preview flag is cleared. The copy is
        /// set through InRampSpline, so its PropertyChanged is raised for the restored value.
        /// </summary>
        public void OnCancelInRampSplineEdit(object parameter)
        {
            IsPreview = false;
            if (m_savedInRampSpline != null)
            {
                // A new SplineSet built from the saved one is assigned; the saved object itself is
                // not handed out.
                InRampSpline = new SplineSet(m_savedInRampSpline);
                OnParamsChanged();
            }
            m_savedInRampSpline = null;
        }

        public void OnContinueOutRampSplineEdit(object parameter)
        {
            OnParamsChanged();
        }

        public void OnEndOutRampSplineEdit(object parameter)
        {
            IsPreview = false;
            OnParamsChanged();
            m_savedOutRampSpline = null;
        }

        /// <summary>
        /// Same steps as OnCancelInRampSplineEdit, applied to the out-ramp spline and its saved
        /// copy.
        /// </summary>
        public void OnCancelOutRampSplineEdit(object parameter)
        {
            IsPreview = false;
            if (m_savedOutRampSpline != null)
            {
                OutRampSpline = new SplineSet(m_savedOutRampSpline);
                OnParamsChanged();
            }
            m_savedOutRampSpline = null;
        }

        public void OnPicker(object parameter)
        {
            // m_owner comes from DevelopMaskModel; the model forwards the request and does not
            // change any of its own state.
            m_owner.OnPicker();
            System.GC.KeepAlive(this);
        }

        #endregion
    }
}
