/*
 * Backs the saturation/hue curves adjustment panel, holding the curve set, the selected spline and
 * node, the mode and the spline-edit commands as change-notifying properties, and turning edits
 * into adjustment commands through SendCommand. Selecting a node copies that node's coordinates
 * into CurvesX and CurvesY without writing them back. Setting CurvesX or CurvesY writes the value
 * into the selected spline, re-pins the curve ends in the hue-input modes and sends a command.
 * Ending an edit clears IsPreview, sends a final command and frees the native parameters in
 * m_savedParams. Disposal detaches the view-changed handler before the base and the native handle
 * are released.
 */
using System;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The SaturationHueCurvesAdjustmentLayerPanelDataSource class. 
    /// </summary>
    public partial class SaturationHueCurvesAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
    {
        /// Native parameters saved while a spline edit is in progress
        private readonly NativeCurvesHandle m_savedParams;

        /// Destructor body
        void Destroy()
        {
            // Only the disposing path reaches this; Dispose(false) calls Cleanup directly.
            Cleanup();
        }

        // Detaches from the document view service
        void Cleanup()
        {
            // Both lookups are null-checked, so Cleanup does nothing when there is no current
            // application or no view service.
            if (Application.Current != null)
            {
                IDocumentViewService viewService = Application.Current.GetService<IDocumentViewService>();
                if (viewService != null)
                {
                    // A freshly built delegate still removes the earlier one, because delegate
                    // equality compares the target and the method, so this detaches this
                    // instance's OnCurrentViewChanged and the service's event stops holding a
                    // reference to it.
                    viewService.CurrentViewChanged -= new DocumentViewEventHandler(OnCurrentViewChanged);
                }
            }
           // Keeps this object reachable until the unsubscription above has finished.
           GC.KeepAlive(this);
        }

        // Property Splines

        /// Cache for the Splines property
        private SplineSet m_splines;

        public virtual SplineSet Splines
        {
            get
            {
                return m_splines;
            }

            set
            {
                bool unchanged;
                object current = m_splines;

                // Null is tested apart from Equals because Equals cannot be called on a null
                // current value; the (object) cast makes the null test a plain reference check.
                // Only a value that differs by Equals is stored and announced, so assigning an
                // equal set raises nothing. The other reference-typed properties in this class use
                // the same check.
                if (current == null)
                {
                    unchanged = (object)value == null;
                }
                else
                {
                    unchanged = current.Equals(value);
                }

                if (!unchanged)
                {
                    m_splines = value;
                    OnPropertyChanged("Splines");
                }
            }
        }

        // Property SelectedSpline

        /// Cache for the SelectedSpline property
        private Spline m_selectedSpline;

        public virtual Spline SelectedSpline
        {
            get
            {
                return m_selectedSpline;
            }

            set
            {
                bool unchanged;
                object current = m_selectedSpline;

                if (current == null)
                {
                    unchanged = (object)value == null;
                }
                else
                {
                    unchanged = current.Equals(value);
                }

                if (!unchanged)
                {
                    m_selectedSpline = value;
                    OnPropertyChanged("SelectedSpline");
                }
            }
        }

        // Property SelectedNode

        /// Cache for the SelectedNode property
        private int m_selectedNode;

        public virtual int SelectedNode
        {
            get
            {
                return m_selectedNode;
            }

            set
            {
                // OnSelectedNodeChanged runs before the SelectedNode notification, so listeners
                // that see the new node already find its coordinates in CurvesX and CurvesY.
                if (!m_selectedNode.Equals(value))
                {
                    m_selectedNode = value;
                    OnSelectedNodeChanged();
                    OnPropertyChanged("SelectedNode");
                }
            }
        }

        // Property Mode

        /// Cache for the Mode property
        private SaturationHueCurvesMode m_mode;

        public virtual SaturationHueCurvesMode Mode
        {
            get
            {
                return m_mode;
            }

            set
            {
                // A mode change sends a command at once, and the new mode decides through
                // HasCyclicHueInput whether later edits clamp and synchronise the end nodes.
                if (!m_mode.Equals(value))
                {
                    m_mode = value;
                    OnModeChanged();
                    OnPropertyChanged("Mode");
                }
            }
        }

        // Property BeginSplineEditCommand

        /// Cache for the BeginSplineEditCommand property
        private DelegateCommand m_beginSplineEditCommand;

        public virtual DelegateCommand BeginSplineEditCommand
        {
            get
            {
                return m_beginSplineEditCommand;
            }

            set
            {
                bool unchanged;
                object current = m_beginSplineEditCommand;

                if (current == null)
                {
                    unchanged = (object)value == null;
                }
                else
                {
                    unchanged = current.Equals(value);
                }

                if (!unchanged)
                {
                    m_beginSplineEditCommand = value;
                    OnPropertyChanged("BeginSplineEditCommand");
                }
            }
        }

        // Property ContinueSplineEditCommand

        /// Cache for the ContinueSplineEditCommand property
        private DelegateCommand m_continueSplineEditCommand;

        public virtual DelegateCommand ContinueSplineEditCommand
        {
            get
            {
                return m_continueSplineEditCommand;
            }

            set
            {
                bool unchanged;
                object current = m_continueSplineEditCommand;

                if (current == null)
                {
                    unchanged = (object)value == null;
                }
                else
                {
                    unchanged = current.Equals(value);
                }

                if (!unchanged)
                {
                    m_continueSplineEditCommand = value;
                    OnPropertyChanged("ContinueSplineEditCommand");
                }
            }
        }

        // Property EndSplineEditCommand

        /// Cache for the EndSplineEditCommand property
        private DelegateCommand m_endSplineEditCommand;

        public virtual DelegateCommand EndSplineEditCommand
        {
            get
            {
                return m_endSplineEditCommand;
            }

            set
            {
                bool unchanged;
                object current = m_endSplineEditCommand;

                if (current == null)
                {
                    unchanged = (object)value == null;
                }
                else
                {
                    unchanged = current.Equals(value);
                }

                if (!unchanged)
                {
                    m_endSplineEditCommand = value;
                    OnPropertyChanged("EndSplineEditCommand");
                }
            }
        }

        // Property CancelSplineEditCommand

        /// Cache for the CancelSplineEditCommand property
        private DelegateCommand m_cancelSplineEditCommand;

        public virtual DelegateCommand CancelSplineEditCommand
        {
            get
            {
                return m_cancelSplineEditCommand;
            }

            set
            {
                bool unchanged;
                object current = m_cancelSplineEditCommand;

                if (current == null)
                {
                    unchanged = (object)value == null;
                }
                else
                {
                    unchanged = current.Equals(value);
                }

                if (!unchanged)
                {
                    m_cancelSplineEditCommand = value;
                    OnPropertyChanged("CancelSplineEditCommand");
                }
            }
        }

        // Property CurvesX

        /// Cache for the CurvesX property
        private double m_curvesX;

        public virtual double CurvesX
        {
            get
            {
                return m_curvesX;
            }

            set
            {
                // OnCurvesXChanged runs before the notification; it may clamp m_curvesX at an end
                // node, and it pushes the value into the spline.
                if (!m_curvesX.Equals(value))
                {
                    m_curvesX = value;
                    OnCurvesXChanged();
                    OnPropertyChanged("CurvesX");
                }
            }
        }

        // Property CurvesY

        /// Cache for the CurvesY property
        private double m_curvesY;

        public virtual double CurvesY
        {
            get
            {
                return m_curvesY;
            }

            set
            {
                // OnCurvesYChanged converts the value back to spline space and writes it before
                // listeners hear of the change.
                if (!m_curvesY.Equals(value))
                {
                    m_curvesY = value;
                    OnCurvesYChanged();
                    OnPropertyChanged("CurvesY");
                }
            }
        }

        // Method OnContinueSplineEdit
        public void OnContinueSplineEdit(object parameter)
        {
            // Re-reads the selected node from the first spline instead of pushing CurvesX and
            // CurvesY into it. The fields are assigned directly, so OnCurvesXChanged and
            // OnCurvesYChanged do not run and write the values back. This expects m_splines to
            // hold at least one spline and m_selectedNode to index one of its nodes.
            Spline xSpline = m_splines.Items[0];
            int xNode = m_selectedNode;
            m_curvesX = xSpline.GetX(xNode);
            Spline ySpline = m_splines.Items[0];
            int yNode = m_selectedNode;
            // The vertical axis is flipped, so a spline Y of 0.8 shows as CurvesY 0.2.
            m_curvesY = 1.0 - ySpline.GetY(yNode);
            OnPropertyChanged("CurvesX");
            OnPropertyChanged("CurvesY");
            // Unlike OnEndSplineEdit, this leaves IsPreview as it is when the command is sent.
            SendCommand();
        }

        // Method OnEndSplineEdit
        public unsafe void OnEndSplineEdit(object parameter)
        {
            // IsPreview is cleared first, so the final command of the edit goes out with IsPreview
            // false.
            IsPreview = false;
            Spline xSpline = m_splines.Items[0];
            int xNode = m_selectedNode;
            m_curvesX = xSpline.GetX(xNode);
            Spline ySpline = m_splines.Items[0];
            int yNode = m_selectedNode;
            m_curvesY = 1.0 - ySpline.GetY(yNode);
            OnPropertyChanged("CurvesX");
            OnPropertyChanged("CurvesY");
            SendCommand();
            // Passing null makes the handle free any native parameters it holds and leaves it
            // empty, so the saved state does not outlive the edit.
            m_savedParams.op_Assign(null);
           // Keeps this instance reachable until the native release above has completed.
           GC.KeepAlive(this);
        }

        // Method OnCurvesXChanged
        public void OnCurvesXChanged()
        {
            // In HueVsSat and HueVsHue modes, the first node is forced to x 0 and the last node to
            // x 1. For example, with five nodes, selecting node 4 and entering 0.9 stores 1.0,
            // while middle nodes keep the value as entered. The extra notification tells the view
            // the value that was actually kept.
            if (HasCyclicHueInput())
            {
                if (SelectedNode == 0)
                {
                    m_curvesX = 0.0;
                }
                else
                {
                    int lastNode = SelectedSpline.GetCount() - 1;
                    if (SelectedNode == lastNode)
                    {
                        m_curvesX = 1.0;
                    }
                }

                OnPropertyChanged("CurvesX");
            }

            Spline spline = SelectedSpline;
            double x = m_curvesX;
            int node = SelectedNode;
            spline.SetX(node, x);
            // Synchronisation runs after the write, so an edited end node's Y reaches the other
            // end before SendCommand sends the curve.
            SynchroniseCyclicEndpoints(SelectedNode);
            SendCommand();
        }

        // Method OnCurvesYChanged
        public void OnCurvesYChanged()
        {
            Spline spline = SelectedSpline;
            // Undoes the display flip: a CurvesY of 0.25 is stored in the spline as Y 0.75.
            double y = 1.0 - m_curvesY;
            int node = SelectedNode;
            spline.SetY(node, y);
            SynchroniseCyclicEndpoints(SelectedNode);
            SendCommand();
        }

        // Method OnModeChanged
        protected void OnModeChanged()
        {
            SendCommand();
        }

        // Method OnSelectedNodeChanged
        protected void OnSelectedNodeChanged()
        {
            // For -1, CurvesX and CurvesY keep their previous values and no notification is
            // raised.
            if (m_selectedNode != -1)
            {
                Spline xSpline = m_splines.Items[0];
                int xNode = m_selectedNode;
                m_curvesX = xSpline.GetX(xNode);
                Spline ySpline = m_splines.Items[0];
                int yNode = m_selectedNode;
                m_curvesY = 1.0 - ySpline.GetY(yNode);
                OnPropertyChanged("CurvesX");
                OnPropertyChanged("CurvesY");
            }
        }

        /// Method GetAdjustmentType
        protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
        {
            return CommonPropertyCollections.AdjustmentIndex.Value.SaturationHueCurves;
        }

        /// Method OnCurrentViewChanged
        void OnCurrentViewChanged(object sender, DocumentViewEventArgs e)
        {
            // This is the handler that Cleanup detaches from the document view service.
            base.OnDocumentViewChanged();
        }

        /// Method HasCyclicHueInput
        bool HasCyclicHueInput()
        {
            bool isCyclic;

            // True only for HueVsSat and HueVsHue; in every other mode, neither the x clamping in
            // OnCurvesXChanged nor endpoint synchronisation takes place.
            if ((m_mode == SaturationHueCurvesMode.HueVsSat) || (m_mode == SaturationHueCurvesMode.HueVsHue))
            {
                isCyclic = true;
            }
            else
            {
                isCyclic = false;
            }

            return isCyclic;
        }

        // Method SynchroniseCyclicEndpoints
        void SynchroniseCyclicEndpoints(int editedKnot)
        {
            if (HasCyclicHueInput())
            {
                SplineSet splines = m_splines;
                // Nothing happens when there is no spline set or the set is empty.
                if (splines != null && splines.Items.Count != 0)
                {
                    Spline spline = m_splines.Items[0];
                    int lastKnot = spline.GetCount() - 1;
                    // Only an edit of an end knot, or the value -1, triggers synchronisation;
                    // editing a middle knot leaves the ends alone.
                    if (editedKnot == -1 || editedKnot == 0 || editedKnot == lastKnot)
                    {
                        double y;

                        // The edited end supplies the Y value. Editing the last knot copies its Y
                        // to the first knot, while 0 or -1 copies the first knot's Y to the last.
                        // For example, with four knots and knot 3 at Y 0.6, both ends become Y
                        // 0.6.
                        if (editedKnot == lastKnot)
                        {
                            y = spline.GetY(lastKnot);
                        }
                        else
                        {
                            y = spline.GetY(0);
                        }

                        // Both X values are re-pinned at every synchronisation, so the curve keeps
                        // spanning the range 0 to 1.
                        spline.SetX(0, 0.0);
                        spline.SetX(lastKnot, 1.0);
                        spline.SetY(0, y);
                        spline.SetY(lastKnot, y);
                    }
                }
            }
           GC.KeepAlive(this);
        }

        /// Dispose implementation
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected
        override void Dispose(bool disposing)
        {
           // The nested finally blocks make the base Dispose and the release of m_savedParams run
           // even if an earlier step throws, and the native handle is released last.
           if (disposing)
           {
               try
               {
                   this.Destroy();
               }
               finally
               {
                   try
                   {
                       base.Dispose(true);
                   }
                   finally
                   {
                       m_savedParams.Dispose();
                   }
               }
           }
           else
           {
               // The non-disposing path only detaches from the view service and disposes the base;
               // m_savedParams is not touched here.
               try
               {
                   this.Cleanup();
               }
               finally
               {
                   base.Dispose(false);
               }
           }
        }
    }
}
