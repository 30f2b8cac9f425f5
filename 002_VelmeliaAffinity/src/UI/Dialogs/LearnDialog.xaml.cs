/*
 * Plays a lesson video in a WebView2 inside a dialog whose video area keeps a 16:9 shape while the
 * user resizes the window. When the dialog loads, it creates a WebView2 environment under the
 * app's per-user data path and navigates to an inline HTML page holding a video element. After
 * that navigation it starts playback through the DevTools protocol. After the first render the
 * window switches to manual sizing, and a window procedure hook then rewrites each WM_SIZING drag
 * rectangle. A closed flag makes each async step stop quietly once the dialog has gone.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Velmelia.Affinity.Resources;
using Velmelia.Windows;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
	public partial class LearnDialog : AffinityDialog
	{
		private const double AspectWidth = 16d;
		private const double AspectHeight = 9d;
		private const double MinimumVideoWidth = 480;

		/// <summary>
		/// Edge codes that Windows passes in wParam with WM_SIZING; the right and bottom-right
		/// codes fall into the default branches below.
		/// </summary>
		private const int WMSZ_LEFT = 1;
		private const int WMSZ_TOP = 3;
		private const int WMSZ_TOPLEFT = 4;
		private const int WMSZ_TOPRIGHT = 5;
		private const int WMSZ_BOTTOM = 6;
		private const int WMSZ_BOTTOMLEFT = 7;

		// The URL of the video
		private readonly string m_videoURL;
		/// <summary>
		/// Set in OnClosed and checked after each await, so late async completions do nothing once
		/// the dialog is closed.
		/// </summary>
		private bool m_closed;

		public LearnDialog(string videoURL, string title)
		{
			InitializeComponent();

			m_videoURL = videoURL;
			Title = title;

			// Add event handlers for Loaded and ContentRendered
			Loaded += OnLoaded;
			ContentRendered += OnContentRendered;
		}
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);

			// The hook is added here because the window handle only exists from SourceInitialized
			// onwards.
			HwndSource.FromHwnd(new WindowInteropHelper(this).Handle)?.AddHook(WndProc);
		}
		private void OnContentRendered(object sender, EventArgs e)
		{
			// Unhook from the ContentRendered event
			ContentRendered -= OnContentRendered;

			// Until now the window sized itself to the player's initial size. Manual sizing,
			// together with clearing the player's fixed size, lets the player fill the window and
			// turns on the aspect handling in WndProc.
			SizeToContent = SizeToContent.Manual;
			mediaPlayer.Width = Double.NaN;
			mediaPlayer.Height = Double.NaN;
		}

		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{

			if (msg == Win32Constants.WM_SIZING && SizeToContent == SizeToContent.Manual && mediaPlayer.ActualWidth > 0)
			{
				// Work out what the size of the window border is.
				Point playerTopLeftPos = mediaPlayer.PointToScreen(new Point(0, 0));
				Point playerBottomRightPos = mediaPlayer.PointToScreen(new Point(mediaPlayer.ActualWidth, mediaPlayer.ActualHeight));

				var rc = default(RECT);
				Win32Methods.GetWindowRect(hwnd, ref rc);
				// The extras are the window's non-video size in device pixels, so the video area
				// can be sized apart from borders and caption.
				double extraWidth = Math.Max(0, (rc.Right - rc.Left) - (playerBottomRightPos.X - playerTopLeftPos.X));
				double extraHeight = Math.Max(0, (rc.Bottom - rc.Top) - (playerBottomRightPos.Y - playerTopLeftPos.Y));

				// Minimum video width in device pixels
				double minimumDeviceWidth = MinimumVideoWidth * (playerBottomRightPos.X - playerTopLeftPos.X) / mediaPlayer.ActualWidth;

				RECT dragRect = Marshal.PtrToStructure<RECT>(lParam);

				// Based on the drag direction, adjust the size to maintain aspect ratio.
				double newWidth;
				switch (wParam.ToInt32())
				{
					case WMSZ_TOP:
					case WMSZ_BOTTOM:
						// A top or bottom drag sets height, so width follows from it; e.g. a
						// 600-pixel rect with 40 extra height gives (600 - 40) * 16 / 9 ≈ 995.6.
						newWidth = (dragRect.Bottom - dragRect.Top - extraHeight) * AspectWidth / AspectHeight;
						break;
					default:
						newWidth = dragRect.Right - dragRect.Left - extraWidth;
						break;
				}

				newWidth = Math.Max(newWidth, minimumDeviceWidth);

				// Adds the chrome back; continuing the example with extraWidth 16, the window
				// becomes 1012 wide and 560 + 40 = 600 high.
				int newWindowWidth = (int) Math.Round(newWidth + extraWidth);
				int newWindowHeight = (int) Math.Round(newWidth * AspectHeight / AspectWidth + extraHeight);

				switch (wParam.ToInt32())
				{
					case WMSZ_LEFT:
					case WMSZ_TOPLEFT:
					case WMSZ_BOTTOMLEFT:
						// Left-side drags keep the right edge fixed and move the left; all other
						// drags move the right edge.
						dragRect.Left = dragRect.Right - newWindowWidth;
						break;
					default:
						dragRect.Right = dragRect.Left + newWindowWidth;
						break;
				}

				switch (wParam.ToInt32())
				{
					case WMSZ_TOP:
					case WMSZ_TOPLEFT:
					case WMSZ_TOPRIGHT:
						dragRect.Top = dragRect.Bottom - newWindowHeight;
						break;
					default:
						dragRect.Bottom = dragRect.Top + newWindowHeight;
						break;
				}

				// Writing the rect back into lParam and returning 1 makes Windows use the adjusted
				// rectangle for the drag.
				Marshal.StructureToPtr(dragRect, lParam, false);

				handled = true;

				return new IntPtr(1);
			}

			return IntPtr.Zero;
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Unhook from the Loaded event
			Loaded -= OnLoaded;

			// Need an async call, so use an Task run from an async-void EventHandler

			await LoadAsync();
		}

		/// <summary>
		/// Loads the browser asynchronously
		/// Should be called before displaying the dialog, so it can be displayed in place
		/// </summary>
		public async Task LoadAsync()
		{
			if (m_closed)
			{
				return;
			}

			// On failure the user has already been told, or the dialog closed, so nothing is
			// navigated.
			bool success = await InitializeWebViewAsync(mediaPlayer);

			if (!success)
			{
				return;
			}

			mediaPlayer.NavigationCompleted += OnMediaNavigationCompleted;
			// The URL is HTML-encoded because it is placed inside a single-quoted src attribute.
			mediaPlayer.CoreWebView2.NavigateToString(
				$"<body style=\"overflow: hidden; margin:0;padding:0;background:black;\"><video controls autoPlay style=\"width:100%;height:100vh\" src='{WebUtility.HtmlEncode(m_videoURL)}'/></body>");
		}

		private async void OnMediaNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
		{
			mediaPlayer.NavigationCompleted -= OnMediaNavigationCompleted;

			if (m_closed || !e.IsSuccess)
			{
				return;
			}

			try
			{
				// Calls play() with userGesture set, so the page treats the start as
				// user-initiated; failures are only logged.
				await mediaPlayer.CoreWebView2.CallDevToolsProtocolMethodAsync("Runtime.evaluate",
					"{\"expression\":\"document.querySelector('video').play()\",\"userGesture\":true}");
			}
			catch (Exception ex)
			{
				if (!m_closed)
				{
					System.Console.WriteLine("Starting lesson playback failed: " + ex.Message);
				}
			}
		}

		public async Task<bool> InitializeWebViewAsync(WebView2 webView)
		{
			try
			{
				var env = await CoreWebView2Environment.CreateAsync(null, Application.Current.AppDataPathForCurrentUser, new CoreWebView2EnvironmentOptions());
				if (m_closed)
				{
					return false;
				}

				await webView.EnsureCoreWebView2Async(env);

				return !m_closed;
			}
			catch (Exception) when (m_closed)
			{
				return false;
			}
			catch (WebView2RuntimeNotFoundException)
			{
				// WebView2 Runtime not found
				HandleMissingWebView2();
			}
			catch (Exception ex)
			{
				// Other exceptions
				HandleWebView2InitFailure(ex);
			}

			return false;
		}

		private void HandleMissingWebView2()
		{
			MessageBox.Show(
				StringTable.WebView2RequiredWarning,
				StringTable.WebView2RequiredWarning_Header,
				MessageBoxButton.OK, MessageBoxImage.Warning);
		}

		private void HandleWebView2InitFailure(Exception ex)
		{
			System.Console.WriteLine($@"Initialization failed: {ex.Message}");

			// Display an error message
			MessageBox.Show(
				StringTable.WebView2InitialisationWarning,
				StringTable.WebView2InitialisationWarning_Header,
				MessageBoxButton.OK, MessageBoxImage.Exclamation);
		}

		protected override void OnClosed(EventArgs e)
		{
			// Set before disposing the player so that pending awaits see the dialog as closed.
			m_closed = true;

			// Unhook from any event handlers
			Loaded -= OnLoaded;
			ContentRendered -= OnContentRendered;
			mediaPlayer.NavigationCompleted -= OnMediaNavigationCompleted;

			// Does not close if disposed
			mediaPlayer.Dispose();

			base.OnClosed(e);
		}
	}
}
