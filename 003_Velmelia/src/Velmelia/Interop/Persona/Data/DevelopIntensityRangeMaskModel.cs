/*
 * Holds the settings of a mask driven by a single intensity spline: radius, invert and linear
 * flags and the spline itself, reporting changes that affect the mask to the base DevelopMaskModel
 * through OnParamsChanged. Setters raise PropertyChanged for bindings. Radius and invert call
 * OnParamsChanged directly, linear goes through OnLinearChanged, and the spline setter only
 * notifies. Spline edits follow a continue, end and cancel pattern in which a saved copy allows
 * the edit to be undone.
 */
using System.Runtime.InteropServices;


using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    public partial class DevelopIntensityRangeMaskModel : DevelopMaskModel
    {
        DelegateCommand m_beginSplineEditCommand;
        DelegateCommand m_continueSplineEditCommand;
        DelegateCommand m_endSplineEditCommand;
        DelegateCommand m_cancelSplineEditCommand;

        SplineSet m_spline;
        /// <summary>
        /// Copy of the spline held during an edit; cancel restores from it, and end and cancel both
        /// set it back to null.
        /// </summary>
        SplineSet m_savedSpline;

        System.Boolean m_invert;
        System.Boolean m_linear;
        System.Double m_radius;

        #region Properties

        public virtual System.Double Radius
        {
            get => m_radius;
            set
            {
                // No equality check, so assigning the current radius still calls OnParamsChanged
                // and raises PropertyChanged.
                m_radius = value;
                OnParamsChanged();
                OnPropertyChanged(nameof(Radius));
            }
        }

        public virtual System.Boolean Invert
        {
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

        public virtual System.Boolean Linear
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_linear;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_linear != value)
                {
                    // Unlike Invert, the change goes through the OnLinearChanged hook, which in
                    // turn calls OnParamsChanged.
                    m_linear = value;
                    OnLinearChanged();
                    OnPropertyChanged(nameof(Linear));
                }
            }
        }

        public virtual SplineSet Spline
        {
            get => m_spline;
            set
            {
                // Only PropertyChanged is raised here; the mask update comes from the continue,
                // end and cancel handlers.
                if (!System.Object.Equals(m_spline, value))
                {
                    m_spline = value;
                    OnPropertyChanged(nameof(Spline));
                }
            }
        }

        public virtual DelegateCommand BeginSplineEditCommand
        {
            get => m_beginSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_beginSplineEditCommand, value))
                {
                    m_beginSplineEditCommand = value;
                    OnPropertyChanged(nameof(BeginSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand ContinueSplineEditCommand
        {
            get => m_continueSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_continueSplineEditCommand, value))
                {
                    m_continueSplineEditCommand = value;
                    OnPropertyChanged(nameof(ContinueSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand EndSplineEditCommand
        {
            get => m_endSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_endSplineEditCommand, value))
                {
                    m_endSplineEditCommand = value;
                    OnPropertyChanged(nameof(EndSplineEditCommand));
                }
            }
        }

        public virtual DelegateCommand CancelSplineEditCommand
        {
            get => m_cancelSplineEditCommand;
            set
            {
                if (!System.Object.Equals(m_cancelSplineEditCommand, value))
                {
                    m_cancelSplineEditCommand = value;
                    OnPropertyChanged(nameof(CancelSplineEditCommand));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// These hooks only forward to OnParamsChanged, and the Radius and Invert setters already
        /// call it directly.
        /// </summary>
        protected void OnRadiusChanged()
        {
            OnParamsChanged();
        }

        protected void OnInvertChanged()
        {
            OnParamsChanged();
        }

        protected void OnLinearChanged()
        {
            OnParamsChanged();
        }

        /// <summary>
        /// Each intermediate edit step pushes the current spline to the mask.
        /// </summary>
        protected void OnContinueSplineEdit(object parameter)
        {
            OnParamsChanged();
        }

        protected void OnEndSplineEdit(object parameter)
        {
            // Clearing IsPreview before OnParamsChanged means the final update already sees the
            // flag as false.
            IsPreview = false;
            OnParamsChanged();
            // Once the saved copy is dropped, a later cancel cannot roll back this edit.
            m_savedSpline = null;
        }

        /// <summary>
        /// Restores a copy of the saved spline through Spline, which raises its PropertyChanged
        /// notification. Without a saved copy only the preview flag is reset.
        /// </summary>
        protected void OnCancelSplineEdit(object parameter)
        {
            IsPreview = false;
            if (m_savedSpline != null)
            {
                // The saved spline is wrapped in a new SplineSet instead of being assigned
                // directly.
                Spline = new SplineSet(m_savedSpline);
                OnParamsChanged();
            }
            m_savedSpline = null;
        }

        #endregion
    };
}
