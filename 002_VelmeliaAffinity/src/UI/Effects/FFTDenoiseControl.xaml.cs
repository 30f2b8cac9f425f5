/*
 * A WPF Grid hosts a zoom/pan control and installs a tool on it that splits mouse input between
 * panning the view and passing clicks and drags to the data source's document tool. Right-button
 * presses, or presses while Space is held, pan the view. Other presses, and the drags and releases
 * that follow them, go to the document tool with points converted to device units. The tool is
 * rebuilt each time the DataContext changes, and it claims Space, LeftCtrl and Ctrl+0 from the
 * document.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for FFTDenoiseControl.xaml
    /// </summary>
    public partial class FFTDenoiseControl : Grid
    {
        public class FFTDenoiseTool : Controls.ZoomPan.Tool
        {
            private FFTDenoiseToolPanelDataSource m_dataSource;
            /// <summary>
            /// True from a press passed to the document tool until its release; only while it is
            /// set do moves and the release reach the document tool.
            /// </summary>
            private bool m_mouseDownInPanel;

            public FFTDenoiseTool(FFTDenoiseToolPanelDataSource dataSource)
            {
                m_dataSource = dataSource;
            }

            public override bool MouseEnter()
            {
                // Both the document and its tool may be absent, so every handler checks before
                // forwarding. Returning false leaves the event unhandled.
                if (m_dataSource.Document != null && m_dataSource.Document.Tool != null)
                    m_dataSource.Document.Tool.MouseEnteredPanel();

                return false;
            }

            public override bool MouseLeave()
            {
                if (m_dataSource.Document != null && m_dataSource.Document.Tool != null)
                    m_dataSource.Document.Tool.MouseExitedPanel();

                return false;
            }
            
            public override bool MouseDown(Point curContentMousePoint, MouseButton mouseButton)
            {
                // Focus is taken on every press, before the branch, so the zoom control receives
                // keyboard input whether this press pans or is forwarded.
                m_zoomPanControl.Focus();
                Keyboard.Focus(m_zoomPanControl);

                // Panning is left to the base tool, and m_mouseDownInPanel stays false, so the
                // document tool never sees this drag.
                if (mouseButton == MouseButton.Right || Keyboard.IsKeyDown(Key.Space))
                {
                    base.MouseDown(curContentMousePoint, mouseButton);
                    return true;
                }

                m_mouseDownInPanel = true;

                if (m_dataSource.Document != null && m_dataSource.Document.Tool != null)
                    m_dataSource.Document.Tool.MouseDownInPanel(Win32Dpi.LogicalToDeviceUnits(m_zoomPanControl, curContentMousePoint), 0, 1);

                return true;
            }

            public override bool MouseMove(Point curContentMousePoint)
            {
                if (m_mouseDown)
                {
                    // For example, a press at (100,50) and a move to (110,50) give an offset of
                    // (10,0), so ContentOffsetX drops by 10.
                    Vector offset = curContentMousePoint - m_origContentMouseDownPoint;

                    // Offset the ZoomPanControl so that mouse position stays in the same visual position.
                    m_zoomPanControl.ContentOffsetX -= offset.X;
                    m_zoomPanControl.ContentOffsetY -= offset.Y;

                    return true;
                }
                else if (m_mouseDownInPanel)
                {
                    if (m_dataSource.Document != null && m_dataSource.Document.Tool != null)
                        m_dataSource.Document.Tool.MouseMovedInPanel(Win32Dpi.LogicalToDeviceUnits(m_zoomPanControl, curContentMousePoint), 0);
                }

                // A forwarded move still returns false; only panning moves report the event as
                // handled.
                return false;
            }

            public override bool MouseUp(Point curContentMousePoint, MouseButton mouseButtonDown)
            {
                if (m_mouseDown)
                {
                    base.MouseUp(curContentMousePoint, mouseButtonDown);
                }
                else if (m_mouseDownInPanel)
                {
                    if (m_dataSource.Document != null && m_dataSource.Document.Tool != null)
                        m_dataSource.Document.Tool.MouseUpInPanel(Win32Dpi.LogicalToDeviceUnits(m_zoomPanControl, curContentMousePoint), 0, 1);

                    // Cleared only after forwarding, so later moves with no button held are not
                    // sent to the document tool.
                    m_mouseDownInPanel = false;
                }

                return true;
            }
            
            /// <summary>
            /// Ctrl+0 matches only while LeftCtrl is physically down at the time of the check.
            /// </summary>
            public override bool HandlesKey(Key key)
            {
                // Take these keys instead of the document.
                if (key == Key.Space || (Keyboard.IsKeyDown(Key.LeftCtrl) && key == Key.D0) || key == Key.LeftCtrl)
                {
                    return true;
                }

                return false;
            }
        }

        public FFTDenoiseControl()
        {
            InitializeComponent();
            this.DataContextChanged += FFTDenoiseControl_DataContextChanged;
        }

        private void FFTDenoiseControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            FFTDenoiseToolPanelDataSource dataSource = this.DataContext as FFTDenoiseToolPanelDataSource;
            // Each DataContext change replaces the tool, so any press in progress on the old tool
            // is dropped. A DataContext of another type makes the cast yield null.
            zoomCtrl.Tool = new FFTDenoiseTool(dataSource);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // Work around so arrow keys can be used straight after switching to the tool
            zoomCtrl.Focus();
        }
    }
}
