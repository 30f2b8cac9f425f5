using System;
using System.Windows;
using System.Windows.Media;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
	public partial class ToneBlendPanel : AffinityDialog
	{
		protected ToneBlendPanelDataSource m_dataSource;
		private static ToneBlendPanel s_singleton;

		public static bool ShowSingleton()
		{
			// Only one panel may exist at a time. A second call leaves the open panel as it is and
			// returns false.
			if (s_singleton != null)
			{
				return false;
			}

			s_singleton = new ToneBlendPanel();
			s_singleton.ShouldRememberPosition = true;
			s_singleton.Show();
			// Positioned again after Show because the offset uses ActualWidth and ActualHeight,
			// which are zero before the window has been laid out.
			s_singleton.SetPanelPositionRelativeTo(Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentView);
			return true;
		}

		public static bool CloseSingleton()
		{
			if (s_singleton == null)
			{
				return false;
			}

			s_singleton.Close();
			return true;
		}

		// This class is a singleton, and cannot be directly constructed
		// Use the ToneBlendPanel.ShowSingleton to create an instance of this class
		private ToneBlendPanel()
		{
			InitializeComponent();

			//this dialog never remembers its position; it should always be positioned in the same location
			ShouldRememberPosition = false;

			m_dataSource = new ToneBlendPanelDataSource();
			m_dataSource.DismissHandler += ToneBlendPanel_DismissHandler;
			DataContext = m_dataSource;

			// The data source is connected only while the panel is visible.
			IsVisibleChanged += ToneBlendPanel_IsVisibleChanged;
			Loaded += ToneBlendPanel_Loaded;
			Closed += OnClosed;
		}

		private void ToneBlendPanel_Loaded(object sender, RoutedEventArgs e)
		{
			SetPanelPositionRelativeTo(Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentView);
		}

		private void ToneBlendPanel_DismissHandler(object sender, EventArgs e)
		{
			// dismiss does not imply the overarching command is dismissed so we can stop listening to the event
			m_dataSource.DismissHandler -= ToneBlendPanel_DismissHandler;

			Close();
		}

		private void ToneBlendPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				m_dataSource.Connect();
			}
			else
			{
				m_dataSource.Disconnect();
			}
		}

		private void OnClosed(object sender, EventArgs e)
		{
			// Only the instance held in s_singleton disposes the data source and clears the field,
			// which lets ShowSingleton create a fresh panel later.
			if (this == s_singleton)
			{
				m_dataSource.Dispose();
				s_singleton = null;
			}

			Closed -= OnClosed;
		}

		protected void SetPanelPositionRelativeTo(IDocumentView view)
		{
			
			// Position the dialog in the bottom right of the host window.
			Point panelPos = view.RenderControl.PointToScreen(new Point(view.RenderControl.ActualWidth, view.RenderControl.ActualHeight));

			// Offset by the width and height of the toolbar with a bit of space from the bottom right edge
			Point finalPanelPos = panelPos;
			// ActualWidth is in logical units and is converted to device pixels to match the
			// PointToScreen coordinates. The 24 is a margin in device pixels. Example: corner X
			// 1920 and dialog 450 device pixels wide gives 1920 - 474 = 1446.
			finalPanelPos.X = panelPos.X - (24 + Win32Dpi.LogicalPixelsToDeviceX(ActualWidth, Win32Dpi.ToPoint(VisualTreeHelper.GetDpi(this))));
			finalPanelPos.Y = panelPos.Y - (24 + Win32Dpi.LogicalPixelsToDeviceY(ActualHeight, Win32Dpi.ToPoint(VisualTreeHelper.GetDpi(this))));

			// Keep the dialog below the top of the monitor it is on
			var hwndSourceTarget = (System.Windows.Interop.HwndSource)PresentationSource.FromVisual(this);
			int monitorTop = 0;
			// With no presentation source there is no handle to find the monitor from, so the
			// dialog is not moved.
			if (hwndSourceTarget != null)
			{
				var monitorInfo = Velmelia.Windows.UI.MonitorHelper.MonitorInfoFromWindow(hwndSourceTarget.Handle);
				monitorTop = monitorInfo.rcMonitor.Top;
				// Only Y is clamped, so a dialog taller than the space above the view's corner
				// starts at the monitor's top edge. X is not clamped.
				Win32Dpi.SetDevicePosition(this, finalPanelPos.X, Math.Max(finalPanelPos.Y, monitorTop));
			}
		}
	}
}
