using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// A class for handling data specific to the miscellaneous preferences dialog.
	/// </summary>
	public partial class MiscellaneousPreferencesDataSource : DataSource
	{
		/// <summary>
		/// The default constructor for this object.
		/// </summary>
		public MiscellaneousPreferencesDataSource(IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
			// Any failure while building the commands or reading settings releases what the base
			// constructor set up, then rethrows, since the caller never receives an object to
			// dispose.
			try
			{
			// Every reset command is created up front, so bindings find a non-null command as soon
			// as the data source exists.
			m_resetFillsCommand = new DelegateCommand(OnResetFills);
			m_resetBrushesCommand = new DelegateCommand(OnResetBrushes);
			m_resetObjectStylesCommand = new DelegateCommand(OnResetObjectStyles);
			m_resetTextStylesCommand = new DelegateCommand(OnResetTextStyles);
			m_resetUserDefaultsCommand = new DelegateCommand(OnResetUserDefaults);
			m_resetFontsCommand = new DelegateCommand(OnResetFonts);

			// A missing settings service or settings lookup failure ends up in the catch block
			// below.
			ISettingsService settingsService = serviceProvider.GetService<ISettingsService>();
			m_settings = settingsService.GetSettings<GeneralSettings>();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Gets or sets the settings used with this dialog.
		/// </summary>
		public virtual GeneralSettings Settings
		{
			get
			{
				return m_settings;
			}

			set
			{
				// Unlike the command setters, this raises no PropertyChanged, so bindings do not
				// notice a replaced settings object.
				m_settings = value;
			}
		}

		/// <summary>
		/// Gets or sets the command used to reset fills to their factory defaults.
		/// </summary>
		public virtual DelegateCommand ResetFillsCommand
		{
			get
			{
				return m_resetFillsCommand;
			}

			set
			{
				// Replacing the command notifies bindings only when it is a different instance;
				// setting the same instance again does nothing.
				if (m_resetFillsCommand != value)
				{
					m_resetFillsCommand = value;
					OnPropertyChanged("ResetFillsCommand");
				}
			}
		}

		/// <summary>
		/// Gets or sets the command used to reset brushes to their factory defaults.
		/// </summary>
		public virtual DelegateCommand ResetBrushesCommand
		{
			get
			{
				return m_resetBrushesCommand;
			}

			set
			{
				if (m_resetBrushesCommand != value)
				{
					m_resetBrushesCommand = value;
					OnPropertyChanged("ResetBrushesCommand");
				}
			}
		}

		/// <summary>
		/// Gets or sets the command used to reset object styles to their factory defaults.
		/// </summary>
		public virtual DelegateCommand ResetObjectStylesCommand
		{
			get
			{
				return m_resetObjectStylesCommand;
			}

			set
			{
				if (m_resetObjectStylesCommand != value)
				{
					m_resetObjectStylesCommand = value;
					OnPropertyChanged("ResetObjectStylesCommand");
				}
			}
		}

		/// <summary>
		/// Gets or sets the command used to reset text styles to their factory defaults.
		/// </summary>
		public virtual DelegateCommand ResetTextStylesCommand
		{
			get
			{
				return m_resetTextStylesCommand;
			}

			set
			{
				if (m_resetTextStylesCommand != value)
				{
					m_resetTextStylesCommand = value;
					OnPropertyChanged("ResetTextStylesCommand");
				}
			}
		}

		/// <summary>
		/// Gets or sets the command used to reset user defaults to their factory defaults.
		/// </summary>
		public virtual DelegateCommand ResetUserDefaultsCommand
		{
			get
			{
				return m_resetUserDefaultsCommand;
			}

			set
			{
				if (m_resetUserDefaultsCommand != value)
				{
					m_resetUserDefaultsCommand = value;
					OnPropertyChanged("ResetUserDefaultsCommand");
				}
			}
		}

		/// <summary>
		/// Gets or sets the command used to reset fonts to their factory defaults.
		/// </summary>
		public virtual DelegateCommand ResetFontsCommand
		{
			get
			{
				return m_resetFontsCommand;
			}

			set
			{
				if (m_resetFontsCommand != value)
				{
					m_resetFontsCommand = value;
					OnPropertyChanged("ResetFontsCommand");
				}
			}
		}

		private GeneralSettings m_settings;
		private DelegateCommand m_resetFillsCommand;
		private DelegateCommand m_resetBrushesCommand;
		private DelegateCommand m_resetObjectStylesCommand;
		private DelegateCommand m_resetTextStylesCommand;
		private DelegateCommand m_resetUserDefaultsCommand;
		private DelegateCommand m_resetFontsCommand;
	}
}
