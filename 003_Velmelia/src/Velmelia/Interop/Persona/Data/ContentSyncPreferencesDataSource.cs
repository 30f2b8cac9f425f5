/*
 * Holds the values behind a content sync preferences view: a group of Ps-suffixed auto-download
 * settings, a group of Cs-suffixed sync settings, read-only Cs quota figures, and the lists of
 * choices a view offers for the limit and indicator pickers. Construction builds the choice lists,
 * then calls Update; if either call throws, the object disposes itself before the exception leaves
 * the constructor. InstallNotifications hooks three events from the interop service, and each
 * event calls Update, so an install call must be matched by an uninstall call. Setters notify only
 * when the value actually differs, and the two favourite-sync toggles also push their new value
 * straight to the cloud services service.
 */
namespace Velmelia.Interop.Persona.Data
{
	public partial class ContentSyncPreferencesDataSource : DataSource
	{
		public ContentSyncPreferencesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider) : base(serviceProvider)
		{
			// Stays false until both calls below return, so any exception from PopulateChoices or
			// Update leaves it false and the finally block disposes the half-built object.
			bool debugBreakOnUnwind = false;

			try
			{
				// Populate the selection of choices, and then load the current values.
				PopulateChoices();
				// Update is not defined in this file; it runs only after every choice collection
				// has been created and announced.
				Update();

				// Okay.
				debugBreakOnUnwind = true;
			}
			finally
			{
				// Tear everything down if we are unwinding abnormally.
				if (!debugBreakOnUnwind)
				{
					// The finally block has no catch, so after Dispose(true) the original
					// exception still propagates to whoever called the constructor.
					Dispose(true);
				}
			}
		}

		// Install and de-install our cloud services notification listeners.  This is separate from our constructor, because listeners should only be installed while the dialog is actually being displayed.
		public void InstallNotifications([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool install)
		{
			// The service is looked up again on each call rather than cached, so install and
			// uninstall both resolve the service at the moment they run.
			var interopService = Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>();

			if (install)
			{
				// Each += adds another delegate, so installing twice without uninstalling makes
				// every event run Update twice, and one later uninstall still leaves one
				// subscription in place. While subscribed, the service's delegates reference this
				// object and keep it reachable.
				interopService.CloudSvcsAuthStatusChanged += OnAuthStatusChanged;
				interopService.CloudSvcsSettingChanged += OnSettingChanged;
				interopService.CloudSvcsStorageQuotaChanged += OnStorageQuotaChanged;
			}
			else
			{
				// Handlers are removed in the reverse of the order they were added.
				interopService.CloudSvcsStorageQuotaChanged -= OnStorageQuotaChanged;
				interopService.CloudSvcsSettingChanged -= OnSettingChanged;
				interopService.CloudSvcsAuthStatusChanged -= OnAuthStatusChanged;
			}

			// Keeps this instance reachable until the subscription changes above have finished.
			System.GC.KeepAlive(this);
		}

		// Properties.
		public bool PsAutoDownloadIsEnabled { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoDownloadEnabledPs; } }

		/// <summary>
		/// Every read-write property below follows one pattern: object.Equals skips the work when
		/// the value is unchanged; otherwise the field is stored, the matching change hook runs,
		/// and only then is the named property announced. All three Ps booleans share
		/// OnAutoDownloadPsChanged, so that hook cannot tell which of them changed.
		/// PsAutoDownloadIsEnabled above reads the same field as this property, but with no extra
		/// condition.
		/// </summary>
		public virtual bool AutoDownloadEnabledPs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoDownloadEnabledPs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_autoDownloadEnabledPs, value)) { m_autoDownloadEnabledPs = value; OnAutoDownloadPsChanged(); OnPropertyChanged("AutoDownloadEnabledPs"); } } }
		public virtual AutoContentTransferLimitItem AutoDownloadLimitPs { get { return m_autoDownloadLimitPs; } set { if (!object.Equals(m_autoDownloadLimitPs, value)) { m_autoDownloadLimitPs = value; OnAutoDownloadLimitPsChanged(); OnPropertyChanged("AutoDownloadLimitPs"); } } }
		public virtual bool AutoDownloadOnMobilePs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoDownloadOnMobilePs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_autoDownloadOnMobilePs, value)) { m_autoDownloadOnMobilePs = value; OnAutoDownloadPsChanged(); OnPropertyChanged("AutoDownloadOnMobilePs"); } } }
		public virtual bool AutoDownloadOnBatteryPs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoDownloadOnBatteryPs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_autoDownloadOnBatteryPs, value)) { m_autoDownloadOnBatteryPs = value; OnAutoDownloadPsChanged(); OnPropertyChanged("AutoDownloadOnBatteryPs"); } } }

		/// <summary>
		/// The three properties here are computed from other values and have no setters, so nothing
		/// in this file announces them by name.
		/// </summary>
		public bool CanEnableCs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return HasCsSubscription; } }
		/// <summary>
		/// Both conditions must hold. For example, with HasCsSubscription false and EnableCs true,
		/// this returns false, and CsAutoDownloadIsEnabled is then false whatever
		/// m_autoDownloadEnabledCs holds.
		/// </summary>
		public bool CsIsEnabled { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return HasCsSubscription && EnableCs; } }
		public bool CsAutoDownloadIsEnabled { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return CsIsEnabled && m_autoDownloadEnabledCs; } }

		/// <summary>
		/// Changing EnableCs fires only its own name here, so bindings to CsIsEnabled and
		/// CsAutoDownloadIsEnabled depend on OnEnableCsChanged or a later all-properties
		/// notification to refresh.
		/// </summary>
		public virtual bool EnableCs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_enableCs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_enableCs, value)) { m_enableCs = value; OnEnableCsChanged(); OnPropertyChanged("EnableCs"); } } }
		public virtual bool AutoSyncNewCats { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoSyncNewCats; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_autoSyncNewCats, value)) { m_autoSyncNewCats = value; OnAutoSyncNewCatsChanged(); OnPropertyChanged("AutoSyncNewCats"); } } }
		public virtual bool AutoDownloadEnabledCs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoDownloadEnabledCs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_autoDownloadEnabledCs, value)) { m_autoDownloadEnabledCs = value; OnAutoDownloadCsChanged(); OnPropertyChanged("AutoDownloadEnabledCs"); } } }
		public virtual AutoContentTransferLimitItem AutoDownloadLimitCs { get { return m_autoDownloadLimitCs; } set { if (!object.Equals(m_autoDownloadLimitCs, value)) { m_autoDownloadLimitCs = value; OnAutoDownloadLimitCsChanged(); OnPropertyChanged("AutoDownloadLimitCs"); } } }
		public virtual bool AutoDownloadOnMobileCs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoDownloadOnMobileCs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_autoDownloadOnMobileCs, value)) { m_autoDownloadOnMobileCs = value; OnAutoDownloadCsChanged(); OnPropertyChanged("AutoDownloadOnMobileCs"); } } }
		public virtual bool AutoDownloadOnBatteryCs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_autoDownloadOnBatteryCs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_autoDownloadOnBatteryCs, value)) { m_autoDownloadOnBatteryCs = value; OnAutoDownloadCsChanged(); OnPropertyChanged("AutoDownloadOnBatteryCs"); } } }

		/// <summary>
		/// The two favourite toggles use hooks that write through to the cloud services service
		/// before the property name is announced.
		/// </summary>
		public virtual bool EnableFavouriteFontsCs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_favouriteFontsCs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_favouriteFontsCs, value)) { m_favouriteFontsCs = value; OnEnableFavouriteFontsCsChanged(); OnPropertyChanged("EnableFavouriteFontsCs"); } } }
		public virtual bool EnableFavouriteLensProfilesCs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_favouriteLensProfilesCs; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { if (!object.Equals(m_favouriteLensProfilesCs, value)) { m_favouriteLensProfilesCs = value; OnEnableFavouriteLensProfilesCsChanged(); OnPropertyChanged("EnableFavouriteLensProfilesCs"); } } }
		public virtual SyncStatusIndicatorModeItem SyncStatusIndicatorModeCs { get { return m_syncStatusIndicatorModeCs; } set { if (!object.Equals(m_syncStatusIndicatorModeCs, value)) { m_syncStatusIndicatorModeCs = value; OnSyncStatusIndicatorModeCsChanged(); OnPropertyChanged("SyncStatusIndicatorModeCs"); } } }

		/// <summary>
		/// Both quota values are read-only and start at 0.0; no setter exists, so only code inside
		/// this class can change them.
		/// </summary>
		public virtual double CsQuotaAvailable { get { return m_csQuotaAvailable; } }
		public virtual double CsQuotaAssigned { get { return m_csQuotaAssigned; } }

		/// <summary>
		/// These setters replace the collection without raising a notification, unlike
		/// PopulateChoices, which announces each list after building it.
		/// </summary>
		public virtual System.Collections.ObjectModel.ObservableCollection<AutoContentTransferLimitItem> AutoDownloadLimitPsItems { get { return m_autoDownloadLimitPsItems; } set { m_autoDownloadLimitPsItems = value; } }
		public virtual System.Collections.ObjectModel.ObservableCollection<AutoContentTransferLimitItem> AutoDownloadLimitCsItems { get { return m_autoDownloadLimitCsItems; } set { m_autoDownloadLimitCsItems = value; } }
		public virtual System.Collections.ObjectModel.ObservableCollection<SyncStatusIndicatorModeItem> SyncStatusIndicatorModeCsItems { get { return m_syncStatusIndicatorModeCsItems; } set { m_syncStatusIndicatorModeCsItems = value; } }

		protected void PopulateChoices()
		{
			// Create the collections, and populate them with choices.
			m_autoDownloadLimitPsItems = new System.Collections.ObjectModel.ObservableCollection<AutoContentTransferLimitItem>();
			{
				// The second argument is the size shown in the label's resource key, so "UpTo25MB"
				// pairs with 25 and "None" with 0. This Ps list has seven entries, from 0 up to
				// 500.
				m_autoDownloadLimitPsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_None"), 0));
				m_autoDownloadLimitPsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo10MB"), 10));
				m_autoDownloadLimitPsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo25MB"), 25));
				m_autoDownloadLimitPsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo50MB"), 50));
				m_autoDownloadLimitPsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo100MB"), 100));
				m_autoDownloadLimitPsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo200MB"), 200));
				m_autoDownloadLimitPsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo500MB"), 500));
			}
			// The Cs list is built from separate, fresh items and stops at 100, so 200 and 500
			// cannot be offered for Cs. Calling PopulateChoices again creates new instances, while
			// the selected m_autoDownloadLimitPs and m_autoDownloadLimitCs are left as they were.
			m_autoDownloadLimitCsItems = new System.Collections.ObjectModel.ObservableCollection<AutoContentTransferLimitItem>();
			{
				m_autoDownloadLimitCsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_None"), 0));
				m_autoDownloadLimitCsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo10MB"), 10));
				m_autoDownloadLimitCsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo25MB"), 25));
				m_autoDownloadLimitCsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo50MB"), 50));
				m_autoDownloadLimitCsItems.Add(new AutoContentTransferLimitItem(Application.Current.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo100MB"), 100));
			}

			m_syncStatusIndicatorModeCsItems = new System.Collections.ObjectModel.ObservableCollection<SyncStatusIndicatorModeItem>();
			{
				// The three modes are added in the order never, only when important, always, which
				// sets the order a bound list shows them in.
				m_syncStatusIndicatorModeCsItems.Add(new SyncStatusIndicatorModeItem(Application.Current.GetString("PreferencesDialog_ContentSync_SyncStatusIndicatorModes_Never"), Affinity.CloudServices.SyncStatusIndicatorMode.kNever));
				m_syncStatusIndicatorModeCsItems.Add(new SyncStatusIndicatorModeItem(Application.Current.GetString("PreferencesDialog_ContentSync_SyncStatusIndicatorModes_OnlyWhenImportant"), Affinity.CloudServices.SyncStatusIndicatorMode.kOnlyWhenImportant));
				m_syncStatusIndicatorModeCsItems.Add(new SyncStatusIndicatorModeItem(Application.Current.GetString("PreferencesDialog_ContentSync_SyncStatusIndicatorModes_Always"), Affinity.CloudServices.SyncStatusIndicatorMode.kAlways));
			}

			// Notify any client code that all of our collections may have changed.
			OnPropertyChanged("AutoDownloadLimitPsItems");
			OnPropertyChanged("AutoDownloadLimitCsItems");
			OnPropertyChanged("SyncStatusIndicatorModeCsItems");
		}

		private void OnAutoDownloadEnabledPsChanged()
		{
			OnAutoDownloadPsChanged();
		}

		private void OnAutoDownloadOnMobilePsChanged()
		{
			OnAutoDownloadPsChanged();
		}

		private void OnAutoDownloadOnBatteryPsChanged()
		{
			OnAutoDownloadPsChanged();
		}

		private void OnAutoDownloadEnabledCsChanged()
		{
			OnAutoDownloadCsChanged();
		}

		private void OnAutoDownloadOnMobileCsChanged()
		{
			OnAutoDownloadCsChanged();
		}

		private void OnAutoDownloadOnBatteryCsChanged()
		{
			OnAutoDownloadCsChanged();
		}

		private void OnEnableFavouriteFontsCsChanged()
		{
			// The cloud services service is told the new value at once, so the preference takes
			// effect as soon as the property is set rather than on a later save.
			var cloudSvcsService = Application.Current.GetService<Velmelia.Interop.Persona.Services.CloudServicesService>();
			cloudSvcsService.SetShouldSyncFavouriteFontFamilies(m_favouriteFontsCs);

			// A null property name is the INotifyPropertyChanged signal that all properties may
			// have changed. The setter then also raises the specific name after this hook returns.
			OnPropertyChanged(null);
		}

		private void OnEnableFavouriteLensProfilesCsChanged()
		{
			var cloudSvcsService = Application.Current.GetService<Velmelia.Interop.Persona.Services.CloudServicesService>();
			cloudSvcsService.SetShouldSyncFavouriteLensProfiles(m_favouriteLensProfilesCs);

			OnPropertyChanged(null);
		}

		/// <summary>
		/// Each of the three event handlers reloads every value through Update rather than reading
		/// anything from the event arguments. Each then sets Handled to true on the shared
		/// arguments object.
		/// </summary>
		private void OnAuthStatusChanged(object sender, CloudSvcsAuthStatusChangedEventArgs e)
		{
			Update();
			e.Handled = true;
			System.GC.KeepAlive(this);
		}

		private void OnSettingChanged(object sender, CloudSvcsSettingChangedEventArgs e)
		{
			Update();
			e.Handled = true;
			System.GC.KeepAlive(this);
		}

		private void OnStorageQuotaChanged(object sender, CloudSvcsStorageQuotaChangedEventArgs e)
		{
			Update();
			e.Handled = true;
			System.GC.KeepAlive(this);
		}

		// Internal values for our properties.
		private bool m_autoDownloadEnabledPs;
		/// <summary>
		/// This selection and m_autoDownloadLimitCs hold items chosen from the lists built in
		/// PopulateChoices, and they stay at their default until a setter or Update assigns them.
		/// </summary>
		private AutoContentTransferLimitItem m_autoDownloadLimitPs;
		private bool m_autoDownloadOnMobilePs;
		private bool m_autoDownloadOnBatteryPs;

		private bool m_enableCs;
		private bool m_autoSyncNewCats;
		private bool m_autoDownloadEnabledCs;
		private AutoContentTransferLimitItem m_autoDownloadLimitCs;
		private bool m_autoDownloadOnMobileCs;
		private bool m_autoDownloadOnBatteryCs;
		private bool m_favouriteFontsCs;
		private bool m_favouriteLensProfilesCs;
		private SyncStatusIndicatorModeItem m_syncStatusIndicatorModeCs;

		/// <summary>
		/// These are read by CsQuotaAvailable and CsQuotaAssigned and are never written in this
		/// file.
		/// </summary>
		private double m_csQuotaAvailable;
		private double m_csQuotaAssigned;

		/// <summary>
		/// These lists are created in PopulateChoices, so they are null only if that method has not
		/// yet run.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<AutoContentTransferLimitItem> m_autoDownloadLimitPsItems;
		private System.Collections.ObjectModel.ObservableCollection<AutoContentTransferLimitItem> m_autoDownloadLimitCsItems;
		private System.Collections.ObjectModel.ObservableCollection<SyncStatusIndicatorModeItem> m_syncStatusIndicatorModeCsItems;
	}
}
