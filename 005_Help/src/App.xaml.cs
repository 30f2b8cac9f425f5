/*
 * Starts a help viewer from exactly ten positional command-line arguments and stores them in
 * static fields that MainWindow reads. OnStartup parses the arguments first. It then applies the
 * colour scheme and core styles, so the error dialog shown on a bad command line is already
 * styled. Finally it either shows that dialog and shuts down, or opens MainWindow. Merged
 * resources keep the scheme dictionary at index 0 and a general slot at index 1, and later
 * dictionaries are appended after them.
 */
using Velmelia.Affinity;
using Velmelia.Affinity.Resources.Schemes;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Help;
using Velmelia.Interop.Persona.Services;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace Help
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App :
		System.Windows.Application,
		IStringService
	{
		private static ResourceManager localResourceManager = new ResourceManager(typeof(App).Assembly);

		/// <summary>
		/// Each member's value is the position of its argument, so Max equals the required argument
		/// count of ten.
		/// </summary>
		enum CommandLineArgs
		{
			AppName,
			FailedMessage,
			RepoRoot,
			RepoBase,
			ResourcesPath,
			SettingsPath,
			Icon,
			Culture,
			Scheme,
			Topic,
			Max
		}

		public static string ApplicationName;
		public static string FailedToLaunchBrowserMessage;
		public static HelpRepository HelpRepository;
		public static string ResourcesPath;
		public static string SettingsPath;
		public static System.Drawing.Icon m_icon;
		public static string CultureName;
		public static string SchemeId;
		public static string Topic;

		override protected void OnStartup(StartupEventArgs e)
		{
			// Parsing must come before UpdateActiveScheme, because SchemeId is only set here.
			bool result = ParseCommandLine(e);

			UpdateActiveScheme();

			AddResourceDictionary(new Uri("pack://application:,,,/Velmelia.Affinity;component/Resources/Styles/Core.xaml"));

			// On failure, base.OnStartup is skipped and no window is opened.
			if (result == false)
			{
				// Show the message and close.
				string caption = GetString("HelpCannotStartCaption");
				string description = GetString("HelpCannotStartMessage");

				Velmelia.Affinity.UI.Dialogs.Message.Show("Affinity", caption, description, MessageChoice.OK, MessageIcon.Error);

				Shutdown();
				return;
			}

			base.OnStartup(e);

			// The viewer opens only once the arguments have parsed.
			new MainWindow().Show();
		}

		internal bool ParseCommandLine(StartupEventArgs e)
		{
			// Any count other than ten returns false and leaves every static field unset.
			if (e.Args.Length == (int)CommandLineArgs.Max)
			{
				ApplicationName = e.Args[(int)CommandLineArgs.AppName];
				FailedToLaunchBrowserMessage = e.Args[(int)CommandLineArgs.FailedMessage];

				HelpRepository = new HelpRepository(e.Args[(int)CommandLineArgs.RepoRoot], e.Args[(int)CommandLineArgs.RepoBase]);

				ResourcesPath = e.Args[(int)CommandLineArgs.ResourcesPath];
				SettingsPath = e.Args[(int)CommandLineArgs.SettingsPath];

				try
				{
					// If extraction throws, m_icon becomes null and the Icon property falls back
					// to the embedded Help.ico.
					m_icon = System.Drawing.Icon.ExtractAssociatedIcon(e.Args[(int)CommandLineArgs.Icon]);
				}
				catch (Exception)
				{
					// No icon could be extracted; the embedded icon is used instead.
					m_icon = null;
				}

				CultureName = e.Args[(int)CommandLineArgs.Culture];
				SchemeId = e.Args[(int)CommandLineArgs.Scheme];

				// An empty culture name keeps the system UI culture, and an unknown name is
				// ignored by the catch.
				if (!string.IsNullOrEmpty(CultureName))
				{
					try
					{
						// Sets the default for threads created later as well as the current
						// thread's UI culture.
						CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(CultureName);
						CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(CultureName);
					}
					catch (Exception)
					{
						// Failure to set the culture 
					}
				}

				Topic = e.Args[(int)CommandLineArgs.Topic];

				return true;
			}

			return false;
		}

		internal void EnsureMergedDictionaries()
		{
			if (Resources == null) Resources = new ResourceDictionary();
			// The two empty dictionaries reserve indexes 0 and 1, so that the scheme can later
			// replace index 0 instead of being appended.
			if (Resources.MergedDictionaries.Count == 0)
			{
				Resources.MergedDictionaries.Add(new ResourceDictionary()); // Scheme
				Resources.MergedDictionaries.Add(new ResourceDictionary()); // General
			}
		}

		public void UpdateActiveScheme()
		{
			EnsureMergedDictionaries();

			// sets the active scheme based on the id passed in, the dark one when it is empty or none
			// was (a wrong count of arguments), so that the error message is drawn with it:
			var SchemeColors = new SchemeColorsDeferredResourceDictionary(string.IsNullOrEmpty(SchemeId) ? DarkScheme.SchemeId : SchemeId, new SchemeService());
			// Assigning to index 0 rather than adding means repeated calls still leave only one
			// scheme dictionary.
			Resources.MergedDictionaries[0] = SchemeColors;
		}

		public void AddResourceDictionary(ResourceDictionary dictionary)
		{
			EnsureMergedDictionaries();
			// With the two reserved slots, the first added dictionary, Core.xaml, lands at index
			// 2.
			Resources.MergedDictionaries.Add(dictionary);
		}

		public void AddResourceDictionary(Uri dictionaryUri)
		{
			ResourceDictionary dictionary = new ResourceDictionary();
			dictionary.Source = dictionaryUri;
			AddResourceDictionary(dictionary);
		}

		public string GetString(string name)
		{
			return Velmelia.Affinity.Resources.StringTable.ResourceManager.GetString(name);
		}

		public static ImageSource Icon
		{
			get
			{
				if (m_icon != null)
				{
					// A new image is built from the icon handle on every read of this property.
					ImageSource icon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(m_icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

					if (icon != null)
						return icon;
				}

				return localResourceManager.GetBitmapSource("Help.ico");
			}
		}
	}
}
