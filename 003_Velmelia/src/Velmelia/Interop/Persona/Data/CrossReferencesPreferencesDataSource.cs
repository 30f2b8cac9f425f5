using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using System;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	///     Data source used to hold all cross-reference preferences data.
	/// </summary>
	public partial class CrossReferencesPreferencesDataSource : DataSource
	{
		#region Constructors

		/// <summary>
		///     Construct a new cross-reference preferences data source.
		/// </summary>
		/// <param name="serviceProvider">The associated service provider.</param>
		public CrossReferencesPreferencesDataSource(Services.IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
			// The selection starts empty, so no language is current until one is chosen.
			m_selectedLanguage = null;

			// If any step below throws, the partly built instance is disposed before the exception
			// is rethrown. Callers never receive an object whose resources were only half set up.
			try
			{
				InteropService persona = serviceProvider.GetService<InteropService>();

				m_languages = new ObservableCollection<LanguageViewModel>();
				// The commands are created before Update() runs, so Update can rely on every
				// command field being set.
				m_updateAllCommand = new DelegateCommand(OnUpdateAll, CanUpdateAll);
				m_saveAsDefaultCommand = new DelegateCommand(OnSaveAsDefault, CanSaveAsDefault);
				m_revertToDefaultCommand = new DelegateCommand(OnRevertToDefault, CanRevertToDefault);
				m_factoryResetCommand = new DelegateCommand(OnFactoryReset, CanFactoryReset);

				// Update runs last, once the language collection and all four commands exist.
				Update();
			}
			catch
			{
				Dispose(true);
				throw;
			}
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		///     Gets the languages available.
		/// </summary>
		public ObservableCollection<LanguageViewModel> Languages
		{
			get { return m_languages; }
		}

		/// <summary>
		///     Gets or sets the <see cref="AboveText"/> property. This is the cross-reference text to display above an anchor.
		/// </summary>
		public virtual string AboveText
		{
			get { return m_aboveText; }
			set
			{
				// This null-safe comparison sets the value and raises notifications only when the
				// text really changes. Assigning the same string, or null over null, does nothing.
				if ((m_aboveText == null) ? (value != null) : !m_aboveText.Equals(value))
				{
					m_aboveText = value;
					// The change hook runs before PropertyChanged, so any state it adjusts is
					// already in place when bound listeners react.
					OnAboveTextChanged();
					OnPropertyChanged("AboveText");
				}
			}
		}

		/// <summary>
		///     Gets or sets the <see cref="BelowText"/> property. This is the cross-reference text to display below an anchor.
		/// </summary>
		public virtual string BelowText
		{
			get { return m_belowText; }
			set
			{
				if ((m_belowText == null) ? (value != null) : !m_belowText.Equals(value))
				{
					m_belowText = value;
					OnBelowTextChanged();
					OnPropertyChanged("BelowText");
				}
			}
		}

		/// <summary>
		///     Gets or sets the <see cref="UpdateAllCommand"/> command. This begins an update of all cross-references in the document.
		/// </summary>
		public virtual DelegateCommand UpdateAllCommand
		{
			get { return m_updateAllCommand; }
			set
			{
				// Replacing a command with an equal instance raises no PropertyChanged, so
				// bindings keep their current command.
				if ((m_updateAllCommand == null) ? (value != null) : !m_updateAllCommand.Equals(value))
				{
					m_updateAllCommand = value;
					OnPropertyChanged("UpdateAllCommand");
				}
			}
		}

		/// <summary>
		///     Gets or sets the <see cref="SaveAsDefaultCommand"/> command. This saves the currently active settings as the new default.
		/// </summary>
		public virtual DelegateCommand SaveAsDefaultCommand
		{
			get { return m_saveAsDefaultCommand; }
			set
			{
				if ((m_saveAsDefaultCommand == null) ? (value != null) : !m_saveAsDefaultCommand.Equals(value))
				{
					m_saveAsDefaultCommand = value;
					OnPropertyChanged("SaveAsDefaultCommand");
				}
			}
		}

		/// <summary>
		///     Gets or sets the <see cref="RevertToDefaultCommand"/> command. This returns the state of the preferences back to the last saved defaults.
		/// </summary>
		public virtual DelegateCommand RevertToDefaultCommand
		{
			get { return m_revertToDefaultCommand; }
			set
			{
				if ((m_revertToDefaultCommand == null) ? (value != null) : !m_revertToDefaultCommand.Equals(value))
				{
					m_revertToDefaultCommand = value;
					OnPropertyChanged("RevertToDefaultCommand");
				}
			}
		}

		/// <summary>
		///     Gets or sets the <see cref="FactoryResetCommand"/> command. This resets the settings to factory defaults, removing any saved settings overrides.
		/// </summary>
		public virtual DelegateCommand FactoryResetCommand
		{
			get { return m_factoryResetCommand; }
			set
			{
				if ((m_factoryResetCommand == null) ? (value != null) : !m_factoryResetCommand.Equals(value))
				{
					m_factoryResetCommand = value;
					OnPropertyChanged("FactoryResetCommand");
				}
			}
		}

		/// <summary>
		///     Gets or sets the <see cref="SelectedLanguage"/> property. The currently selected language used for editing cross-references.
		/// </summary>
		public virtual LanguageViewModel SelectedLanguage
		{
			get { return m_selectedLanguage; }
			set
			{
				// This uses LanguageViewModel.Equals, so selecting an equal but distinct instance
				// does not count as a change.
				if ((m_selectedLanguage == null) ? (value != null) : !m_selectedLanguage.Equals(value))
				{
					m_selectedLanguage = value;
					OnSelectedLanguageChanged();
					OnPropertyChanged("SelectedLanguage");
				}
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		///		Returns true if an existing panel requires restart when closed.
		/// </summary>
		public bool RequiresRestart()
		{
			// Changes in this panel never need a restart before they take effect.
			return false;
		}

		/// <summary>
		///     Method in which layout changes triggered by updates to the <see cref="SelectedLanguage"/> property can be initiated.
		/// </summary>
		private void OnSelectedLanguageChanged()
		{
			// Re-reads the displayed settings so they match the newly selected language.
			Update();
		}

		/// <summary>
		///     Predicate used to determine if the current instance can perform the command.
		/// </summary>
		/// <param name="object">Unused.</param>
		/// <returns>True if the command can be performed, false otherwise.</returns>
		private bool CanFactoryReset(object @object)
		{
			// Factory reset is always available, whatever the current state.
			return true;
		}

		#endregion Methods

		#region Fields

		private ObservableCollection<LanguageViewModel> m_languages;
		private LanguageViewModel m_selectedLanguage;

		private string m_aboveText;
		private string m_belowText;

		private DelegateCommand m_updateAllCommand;
		private DelegateCommand m_saveAsDefaultCommand;
		private DelegateCommand m_revertToDefaultCommand;
		private DelegateCommand m_factoryResetCommand;

		#endregion Fields
	}
}
