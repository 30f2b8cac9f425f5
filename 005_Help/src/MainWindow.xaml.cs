using Velmelia.Affinity;
using Velmelia.Affinity.UI;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Help;
using Velmelia.Interop.Persona.Services;
using Velmelia.Win32;
using Velmelia.Windows.UI;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Xml;

namespace Help
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : FlatDialog
	{
		[ComImport()]
		[Guid("6d5140c1-7436-11ce-8034-00aa006009fa")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		internal interface IServiceProvider
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			object QueryService(
					ref Guid guidService, ref Guid riid);
		}

		// optional frame to navigate to
		private string FrameUrl;

		// helper class to abstract the raw docs
		private HelpRepository Repository;

		/// <summary>
		/// Opens the repository's start page; once it has loaded, the topic given on the command
		/// line (if the repository has it) is shown in its frame.
		/// </summary>
		public MainWindow()
		{
			InitializeComponent();

			Title = App.ApplicationName;
			Icon = App.Icon;

			Loaded += OnWindowLoaded;
			BrowseBack.Click += OnBack;
			BrowseForward.Click += OnForward;
			Browser.LoadCompleted += OnLoadCompleted;
			Browser.Navigated += OnNavigated;
			SearchCombo.Select += OnTextSelect;

			LoadSettings();

			Repository = App.HelpRepository;
			SearchCombo.Repository = Repository;
			if (Repository != null)
			{
				if (!string.IsNullOrEmpty(App.Topic))
					FrameUrl = Repository.GetPageForKeyword(App.Topic);
				Browser.Navigate(new Uri(Repository.GetStartPage()));
			}
		}

		/// <summary>
		/// This runs on Loaded because the window handle is only available once the window has been
		/// created.
		/// </summary>
		public void OnWindowLoaded(object sender, RoutedEventArgs e)
		{
			TaskBarHelper.MarkWindowAsUnpinnable(new WindowInteropHelper(this).Handle);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

			SaveSettings();

			if (Repository != null)
				Repository.ClearTemporaryFiles();
		}

		/// <summary>
		/// Blank or whitespace-only input is ignored, and an unknown keyword leaves the current
		/// page shown.
		/// </summary>
		private void OnTextSelect(object sender, string s)
		{
			s = s.Trim();
			if (s.Length > 0)
			{
				// lookup keyword, navigate to match
				string url = Repository.GetPageForKeyword(s);
				if (url != null)
					Browser.Navigate(new Uri(url), "topic", null, null);
			}
		}

		/// <summary>
		/// FrameUrl is used once: clearing it stops later page loads from jumping again.
		/// </summary>
		private void OnLoadCompleted(object sender, EventArgs e)
		{
			// if we have a jump to a url, do it
			if (!string.IsNullOrEmpty(FrameUrl))
			{
				Browser.Navigate(FrameUrl, "topic", null, null);
				FrameUrl = null;
			}
		}

		private void OnBack(object Sender, EventArgs e)
		{
			if (Browser.CanGoBack)
				Browser.GoBack();
		}

		private void OnForward(object Sender, EventArgs e)
		{
			if (Browser.CanGoForward)
				Browser.GoForward();
		}

		// The browser behind the first page's document (SID_SWebBrowserApp, IID_IWebBrowser2) and
		// its DWebBrowserEvents NewWindow event (dispid 107), which OnBrowserNewWindow handles.
		private static readonly Guid SID_SWebBrowserApp = new Guid("0002DF05-0000-0000-C000-000000000046");
		private static readonly Guid IID_IWebBrowser2 = new Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E");
		private static readonly Guid DIID_DWebBrowserEvents = new Guid("EAB22AC2-30C1-11CF-A7EB-0000C05BAE0B");
		private const int DISPID_NEWWINDOW = 107;

		private delegate void NewWindowHandler(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Processed);

		private bool NewWindowHooked;

		private void OnNavigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
		{
			IServiceProvider serviceProvider = Browser.Document as IServiceProvider;
			if (NewWindowHooked || serviceProvider == null)
				return;

			Guid service = SID_SWebBrowserApp;
			Guid iid = IID_IWebBrowser2;
			object webBrowser = serviceProvider.QueryService(ref service, ref iid);
			ComEventsHelper.Combine(webBrowser, DIID_DWebBrowserEvents, DISPID_NEWWINDOW, new NewWindowHandler(OnBrowserNewWindow));
			NewWindowHooked = true;
		}

		// Called when new window is requested by control, we want to Open new ones in external browser
		private void OnBrowserNewWindow(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Processed)
		{
			// Marking the request as processed stops the embedded browser from opening its own
			// window. The link goes to the default browser, with the window title as the error
			// caption.
			Processed = true;
			ShowBrowser(URL, Title);
		}

		public void ShowBrowser(string url, string errorCaption)
		{
			try
			{
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
			}
			catch (Exception)
			{
				// An empty caption suppresses the error dialog. The failure message is a format
				// string whose {0} receives the url.
				if (!string.IsNullOrEmpty(errorCaption))
				{
					string description = string.Format(App.FailedToLaunchBrowserMessage, url);
					ShowError(errorCaption, description);
				}
			}
		}

		public MessageChoice ShowMessage(string caption, string description, MessageChoice choice, MessageIcon icon, params string[] buttoncaptions)
		{
			return Velmelia.Affinity.UI.Dialogs.Message.Show(App.ApplicationName, caption, description, choice, icon, buttoncaptions);
		}

		public MessageChoice ShowError(string caption, string description)
		{
			return ShowMessage(caption, description, MessageChoice.OK, MessageIcon.Warning);
		}

		#region Settings

		private XmlReader CreateXmlReader(string path)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.IgnoreComments = true;
			settings.IgnoreWhitespace = true;
			settings.CloseInput = true;
			return XmlReader.Create(path, settings);
		}

		private XmlWriter CreateXmlWriter(string path)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.CloseOutput = true;
			return XmlWriter.Create(path, settings);
		}

		/// <summary>
		/// A missing file, a wrong root element or any unparsable attribute leaves the default
		/// placement. All exceptions are caught.
		/// </summary>
		protected void LoadSettings()
		{
			string path = System.IO.Path.Combine(App.SettingsPath, "Help.dat");

			try
			{
				using (XmlReader reader = CreateXmlReader(path))
				{
					XmlNodeType contentType = reader.MoveToContent();

					if ((contentType != XmlNodeType.Element) ||
						(reader.Name != "Settings"))
						return;		// not our content, bail

					string displayID = reader.GetAttribute("Display");
					string x = reader.GetAttribute("X");
					string y = reader.GetAttribute("Y");
					string width = reader.GetAttribute("Width");
					string height = reader.GetAttribute("Height");
					string state = reader.GetAttribute("State");

					// Values are parsed with the current culture, matching how SaveSettings
					// formats them.
					Point relativeTopLeft = new Point(Double.Parse(x), Double.Parse(y));
					System.Windows.Size size = new System.Windows.Size(Double.Parse(width), Double.Parse(height));
					int display = int.Parse(displayID);
					WindowState windowState = (WindowState)Enum.Parse(typeof(WindowState), state);

					// If they were minimized when we shut down, bring them back up at all costs!
					if (windowState == WindowState.Minimized)
						windowState = WindowState.Normal;

					// If they were somehow collapsed, start fresh.
					if (size.Width == 0 || size.Height == 0)
						return;

					// Check the display as we might have been using a external monitor in our
					// last session, but be back with the laptop for this session. We don't want
					// the main panel to disappear completely for the user in this instance.
					int numOfMonitors = MonitorHelper.DefaultDisplayIndex;
					// A display index that is no longer present falls back to the default display.
					// For example, a saved 2 with only displays 0 and 1 attached.
					if (display < MonitorHelper.DisplayCount && display >= 0)
					{
						numOfMonitors = display;
					}

					// Ensure its pos is on (or at least slightly on) screen - bring it back on if not.
					Rect monitor = MonitorHelper.FindMonitorRectFromDisplay(numOfMonitors);

					// The window is moved back only when it lies wholly off the monitor. For
					// example, X = -900 with width 800 gives a right edge of -100, so X becomes 0.
					if (relativeTopLeft.X + size.Width < 0 || relativeTopLeft.X > monitor.Width)
					{
						relativeTopLeft.X = 0;
					}

					if (relativeTopLeft.Y + size.Height < 0 || relativeTopLeft.Y > monitor.Height)
					{
						relativeTopLeft.Y = 0;
					}

					// Absolute position needs to be calculated from the relative position and the monitor.
					Point absoluteTopLeft =
						MonitorHelper.RelativePositionToAbsolutePosition(numOfMonitors, relativeTopLeft.X, relativeTopLeft.Y);

					// Placement is applied only after every value has parsed, so a bad attribute
					// leaves the window untouched.
					Left = absoluteTopLeft.X;
					Top = absoluteTopLeft.Y;
					Width = size.Width;
					Height = size.Height;
					WindowState = windowState;
				}
			}
			catch
			{
				// normal to not have settings
			}
		}

		protected void SaveSettings()
		{
			if (App.SettingsPath == null)
				return;

			string path = System.IO.Path.Combine(App.SettingsPath, "Help.dat");

			int displayID = 0;
			Rect relativeTopLeft = new Rect();
			// The position is stored relative to the display the window is on, so LoadSettings can
			// map it back to absolute coordinates.
			MonitorHelper.AbsoluteRectToRelativeRect(Left, Top, Width, Height, ref displayID, ref relativeTopLeft);

			try
			{
				using (XmlWriter writer = CreateXmlWriter(path))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("Settings");
					writer.WriteAttributeString("Display", displayID.ToString());
					writer.WriteAttributeString("X", relativeTopLeft.Left.ToString());
					writer.WriteAttributeString("Y", relativeTopLeft.Top.ToString());
					writer.WriteAttributeString("Width", relativeTopLeft.Width.ToString());
					writer.WriteAttributeString("Height", relativeTopLeft.Height.ToString());
					// The state is written as the enum name so that Enum.Parse can read it back.
					writer.WriteAttributeString("State", WindowState.ToString());
					writer.WriteEndElement();
					writer.WriteEndDocument();
				}
			}
			catch
			{
			}
		}

		#endregion
	}
}
