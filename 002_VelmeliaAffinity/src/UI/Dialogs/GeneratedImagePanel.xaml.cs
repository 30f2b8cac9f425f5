using System;
using System.Windows;
using System.Windows.Media;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Data.WelvilorAI;
using Velmelia.Windows;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
	public partial class GeneratedImagePanel : AffinityDialog
	{
		private VariationsDataSource m_images;

		private static GeneratedImagePanel s_singleton;

		/// <summary>Show the singleton panel</summary>
		/// <returns>False if it was already shown, else true.</returns>
		public static bool ShowSingleton()
		{
			// Only one panel may exist at a time. A second call leaves the open panel as it is and
			// returns false.
			if (s_singleton != null)
			{
				return false;
			}

			s_singleton = new GeneratedImagePanel();
			s_singleton.ShouldRememberPosition = true;
			s_singleton.Show();		
			return true;
		}

		/// <summary>Close the panel if it is already shown</summary>
		/// <returns>False if it wasn't shown, else true.</returns>
		public static bool CloseSingleton()
		{
			if (s_singleton == null)
			{
				return false;
			}

			s_singleton.Close();
			return true;
		}

		public VariationsDataSource GeneratedImages { get => m_images; private set => m_images = value;}
		
		private GeneratedImagePanel() 
		{
			InitializeComponent();

			//this dialog never remembers its position; it should always be positioned in the same location
			ShouldRememberPosition = false;

			// Bindings resolve against the panel itself, so the XAML reaches the images through
			// GeneratedImages.
			DataContext = this;

			m_images = new Velmelia.Interop.Persona.Data.WelvilorAI.VariationsDataSource();
			m_images.DismissHandler += GeneratedImagePanel_DismissHandler;

			// The variations source is connected only while the panel is visible.
			IsVisibleChanged += GeneratedImagePanel_IsVisibleChanged;
			Loaded += GeneratedImagePanel_Loaded;
			Closed += OnClosed;

			
		}
		private void GeneratedImagePanel_Loaded(object sender, RoutedEventArgs e)
		{
			// Unlike ToneBlendPanel, ShowSingleton does not position this panel, so it is placed
			// only from here, once layout has given it a size.
			SetPanelPositionRelativeTo(Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentView);
		}
		private void GeneratedImagePanel_DismissHandler(object sender, EventArgs e)
		{
			// dismiss does not imply the overarching command is dismissed so we can stop listening to the event
			m_images.DismissHandler -= GeneratedImagePanel_DismissHandler;

			Close();
		}

		private void GeneratedImagePanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				m_images.Connect();
			}
			else
			{
				m_images.Disconnect();
			}
		}

		private void OnClosed(object sender, EventArgs e)
		{
			// Only the instance held in s_singleton disposes the images and clears the field,
			// which lets ShowSingleton create a fresh panel later.
			if (this == s_singleton)
			{
				m_images.Dispose();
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
			// PointToScreen coordinates. The 24 is a margin in device pixels. Example: corner Y
			// 1080 and dialog 300 device pixels tall gives 1080 - 324 = 756.
			finalPanelPos.X = panelPos.X - (24 + Win32Dpi.LogicalPixelsToDeviceX(ActualWidth, Win32Dpi.ToPoint(VisualTreeHelper.GetDpi(this))));
			finalPanelPos.Y = panelPos.Y - (24 + Win32Dpi.LogicalPixelsToDeviceY(ActualHeight, Win32Dpi.ToPoint(VisualTreeHelper.GetDpi(this))));

			// Keep the dialog below the top of the monitor it is on
			var hwndSourceTarget = (System.Windows.Interop.HwndSource)PresentationSource.FromVisual(this);
			int monitorTop = 0;
			if (hwndSourceTarget != null)
			{
				var monitorInfo = Velmelia.Windows.UI.MonitorHelper.MonitorInfoFromWindow(hwndSourceTarget.Handle);
				monitorTop = monitorInfo.rcMonitor.Top;
				// Only Y is clamped, so the top edge never goes above the monitor's top. Without a
				// presentation source the panel keeps its position.
				Win32Dpi.SetDevicePosition(this, finalPanelPos.X, Math.Max(finalPanelPos.Y, monitorTop));
			}
		}
	}
}
