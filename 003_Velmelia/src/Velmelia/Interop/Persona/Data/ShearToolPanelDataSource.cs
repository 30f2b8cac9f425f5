/*
 * Holds the state of the shear tool panel: a vertical and a horizontal SplineSet, the spline
 * selected in each, and four commands per direction for beginning, continuing, ending and
 * canceling a spline edit. Every property setter skips equal values via the static object.Equals
 * and otherwise stores the value and calls OnPropertyChanged with its name; unlike the other tool
 * panels there is no per-property change hook. The two protected begin-edit handlers snapshot the
 * current vertical or horizontal set into one shared m_savedSet field. None of the sets,
 * selections or commands is assigned here, so they all start null until a caller sets them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A data source for configuring the shear tool
    /// </summary>
    public class ShearToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The live flag is passed through unchanged to the effect panel base; no spline or command
        /// state is set up here.
        /// </summary>
        public ShearToolPanelDataSource(bool live) : base(live) { }

        /// <summary>
        /// Gets/sets spline set
        /// </summary>
        public virtual SplineSet VerticalSplines
        {
            get
            {
                return m_verticalSplines;
            }

            set
            {
                // object.Equals uses SplineSet's own Equals when it overrides it and reference
                // equality otherwise, so whether reassigning an equivalent but distinct set
                // notifies depends on SplineSet.
                if (!Equals(value, m_verticalSplines))
                {
                    m_verticalSplines = value;

                    OnPropertyChanged("VerticalSplines");
                }
            }
        }
        private SplineSet m_verticalSplines;

        /// <summary>
        /// Gets/sets the selected vertical spline
        /// </summary>
        public virtual Spline SelectedVerticalSpline
        {
            get
            {
                return m_selectedVerticalSpline;
            }

            set
            {
                // Assigning null when nothing is selected is a no-op because two nulls compare
                // equal, while switching from a spline to null does notify.
                if (!Equals(value, m_selectedVerticalSpline))
                {
                    m_selectedVerticalSpline = value;

                    OnPropertyChanged("SelectedVerticalSpline");
                }
            }
        }
        private Spline m_selectedVerticalSpline;

        /// <summary>
        /// Gets/sets spline set
        /// </summary>
        public virtual SplineSet HorizontalSplines
        {
            get
            {
                return m_horizontalSplines;
            }

            set
            {
                if (!Equals(value, m_horizontalSplines))
                {
                    m_horizontalSplines = value;

                    OnPropertyChanged("HorizontalSplines");
                }
            }
        }
        private SplineSet m_horizontalSplines;

        /// <summary>
        /// Gets/sets the selected horizontal spline
        /// </summary>
        public virtual Spline SelectedHorizontalSpline
        {
            get
            {
                return m_selectedHorizontalSpline;
            }

            set
            {
                if (!Equals(value, m_selectedHorizontalSpline))
                {
                    m_selectedHorizontalSpline = value;

                    // The horizontal selection is stored independently of the vertical one;
                    // selecting here leaves SelectedVerticalSpline untouched, and nothing checks
                    // that the spline belongs to HorizontalSplines.
                    OnPropertyChanged("SelectedHorizontalSpline");
                }
            }
        }
        private Spline m_selectedHorizontalSpline;

        /// <summary>
        /// Gets/sets command for beginning spline edit
        /// </summary>
        public virtual DelegateCommand BeginVerticalSplineEditCommand
        {
            get
            {
                return m_beginVerticalSplineEditCommand;
            }

            set
            {
                // Replacing a command object notifies under the command property's name, so
                // anything observing this property can pick up the new instance; setting the same
                // instance again raises nothing.
                if (!Equals(value, m_beginVerticalSplineEditCommand))
                {
                    m_beginVerticalSplineEditCommand = value;

                    OnPropertyChanged("BeginVerticalSplineEditCommand");
                }
            }
        }
        private DelegateCommand m_beginVerticalSplineEditCommand;

        /// <summary>
        /// Gets/sets command for continuing spline edit
        /// </summary>
        public virtual DelegateCommand ContinueVerticalSplineEditCommand
        {
            get
            {
                return m_continueVerticalSplineEditCommand;
            }

            set
            {
                if (!Equals(value, m_continueVerticalSplineEditCommand))
                {
                    m_continueVerticalSplineEditCommand = value;

                    OnPropertyChanged("ContinueVerticalSplineEditCommand");
                }
            }
        }
        private DelegateCommand m_continueVerticalSplineEditCommand;

        /// <summary>
        /// Gets/sets command for ending spline edit
        /// </summary>
        public virtual DelegateCommand EndVerticalSplineEditCommand
        {
            get
            {
                return m_endVerticalSplineEditCommand;
            }

            set
            {
                if (!Equals(value, m_endVerticalSplineEditCommand))
                {
                    m_endVerticalSplineEditCommand = value;

                    OnPropertyChanged("EndVerticalSplineEditCommand");
                }
            }
        }
        private DelegateCommand m_endVerticalSplineEditCommand;

        /// <summary>
        /// Gets/sets command for canceling spline edit
        /// </summary>
        public virtual DelegateCommand CancelVerticalSplineEditCommand
        {
            get
            {
                return m_cancelVerticalSplineEditCommand;
            }

            set
            {
                if (!Equals(value, m_cancelVerticalSplineEditCommand))
                {
                    m_cancelVerticalSplineEditCommand = value;

                    OnPropertyChanged("CancelVerticalSplineEditCommand");
                }
            }
        }

        private DelegateCommand m_cancelVerticalSplineEditCommand;


        /// <summary>
        /// Ignores its parameter and builds a new SplineSet from the current vertical set, keeping
        /// it in m_savedSet; any earlier snapshot, vertical or horizontal, is replaced.
        /// </summary>
        protected void OnBeginVerticalSplineEdit(object parameter)
        {
            // make a copy of the set
            m_savedSet = new SplineSet(m_verticalSplines);
        }

        /// <summary>
        /// Gets/sets command for beginning spline edit
        /// </summary>
        public virtual DelegateCommand BeginHorizontalSplineEditCommand
        {
            get
            {
                return m_beginSplineEditCommand;
            }

            // This property is backed by m_beginSplineEditCommand, not a field with Horizontal in
            // its name, so renaming fields must keep this pair together.
            set
            {
                if (!Equals(value, m_beginSplineEditCommand))
                {
                    m_beginSplineEditCommand = value;

                    OnPropertyChanged("BeginHorizontalSplineEditCommand");
                }
            }
        }
        private DelegateCommand m_beginSplineEditCommand;

        /// <summary>
        /// Gets/sets command for continuing spline edit
        /// </summary>
        public virtual DelegateCommand ContinueHorizontalSplineEditCommand
        {
            get
            {
                return m_continueHorizontalSplineEditCommand;
            }

            set
            {
                if (!Equals(value, m_continueHorizontalSplineEditCommand))
                {
                    m_continueHorizontalSplineEditCommand = value;

                    OnPropertyChanged("ContinueHorizontalSplineEditCommand");
                }
            }
        }
        private DelegateCommand m_continueHorizontalSplineEditCommand;

        /// <summary>
        /// Gets/sets command for ending spline edit
        /// </summary>
        public virtual DelegateCommand EndHorizontalSplineEditCommand
        {
            get
            {
                return m_endHorizontalSplineEditCommand;
            }

            set
            {
                if (!Equals(value, m_endHorizontalSplineEditCommand))
                {
                    m_endHorizontalSplineEditCommand = value;

                    OnPropertyChanged("EndHorizontalSplineEditCommand");
                }
            }
        }
        private DelegateCommand m_endHorizontalSplineEditCommand;

        /// <summary>
        /// Gets/sets command for canceling spline edit
        /// </summary>
        public virtual DelegateCommand CancelHorizontalSplineEditCommand
        {
            get
            {
                return m_cancelHorizontalSplineEditCommand;
            }

            set
            {
                // Like every command property here, the class only stores and announces the
                // supplied DelegateCommand; what executing it does is set by whoever builds it.
                if (!Equals(value, m_cancelHorizontalSplineEditCommand))
                {
                    m_cancelHorizontalSplineEditCommand = value;

                    OnPropertyChanged("CancelHorizontalSplineEditCommand");
                }
            }
        }
        private DelegateCommand m_cancelHorizontalSplineEditCommand;

        /// <summary>
        /// Mirrors the vertical handler with the horizontal set; since both write m_savedSet,
        /// beginning a horizontal edit after a vertical one discards the vertical snapshot. If
        /// m_horizontalSplines is still null, null is what reaches the SplineSet constructor.
        /// </summary>
        protected void OnBeginHorizontalSplineEdit(object parameter)
        {
            // make a copy of the set
            m_savedSet = new SplineSet(m_horizontalSplines);
        }

        /// <summary>
        /// The one snapshot slot shared by both directions; only the two begin-edit handlers write
        /// it, and it holds whichever set began an edit most recently.
        /// </summary>
        private SplineSet m_savedSet;
    }
}
