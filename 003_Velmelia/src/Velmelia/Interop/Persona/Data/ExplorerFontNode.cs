/*
 * Models a font entry in the content explorer and exposes its name, icon, store link, ownership,
 * lock state and failure messages as bindable properties. Backing fields change only through
 * setters that raise a property-change notification when the value actually differs. Several
 * read-only properties (HasActiveTransfer, HasNetwork, AlertText, NeedsPurchase, CanUnlock) are
 * computed on each read from those fields and from the application's connectivity flag. The node
 * owns two native handles and releases them in Dispose.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public partial class ExplorerFontNode : ExplorerNode, IDisposable
	{
		public override bool IsVisible
		{
			get { return true; }
		}
		
		public override bool MatchesFilter
		{
			get { return false; }
		}

		/// <summary>
		/// HasActiveTransfer and HasNetwork both read the application's connectivity, so bindings
		/// to them are refreshed here before the base handling runs.
		/// </summary>
		public override void OnNetworkReachabilityChanged()
		{
			OnPropertyChanged("HasActiveTransfer");
			OnPropertyChanged("HasNetwork");

			base.OnNetworkReachabilityChanged();
		}

		private readonly BundleUidHandle m_bundleUid;
		private readonly NativeBuffer m_packUid;

		#region Properties
		
		private string m_iconName;
		private string m_iconTooltip;
		private string m_name;
		private string m_storeUrl;
		private bool m_transferInProgress;
		private string m_downloadFailureReason;
		private string m_lockActionFailureReason;
		private bool m_hasEntitlement;
		private bool m_hasPurchase;
		private bool m_isUnlocked;
		private bool m_isUnlocking;
		private bool m_isLocking;
		private string m_activeEntitlementName;
		private bool m_hasDivider;

		/// <summary>
		/// Each setter in this region compares before assigning, so writing the current value
		/// raises no notification.
		/// </summary>
		public virtual string IconName
		{
			get { return m_iconName; }
			private set
			{
				if( m_iconName != value )
				{
					m_iconName = value;
					OnPropertyChanged("IconName");
				}
			}
		}
		
		public virtual string IconTooltip
		{
			get { return m_iconTooltip; }
			private set
			{
				if( m_iconTooltip != value )
				{
					m_iconTooltip = value;
					OnPropertyChanged("IconTooltip");
				}
			}
		}

		public virtual string Name
		{
			get { return m_name; }
			private set
			{
				if( m_name != value )
				{
					m_name = value;
					OnPropertyChanged("Name");
				}
			}
		}
		
		public virtual string StoreUrl
		{
			get { return m_storeUrl; }
			private set
			{
				if( m_storeUrl != value )
				{
					m_storeUrl = value;
					OnPropertyChanged("StoreUrl");
				}
			}
		}
		
		/// <summary>
		/// A transfer counts as active only while a transfer is flagged and the network is
		/// reachable, so going offline mid-transfer makes this false.
		/// </summary>
		public bool HasActiveTransfer
		{
			get { bool __result = m_transferInProgress && Application.Current.HasNetworkConnectivity ? true : false; GC.KeepAlive(this); return __result; }
		}

		public bool HasAlert
		{
			get { bool __result = AlertText != null; GC.KeepAlive(this); return __result; }
		}

		/// <summary>
		/// Produces the localized popup text, with the failure reason filled into a format string.
		/// </summary>
		public string AlertText
		{
			get
			{
				// A lock or unlock failure takes precedence: if both reasons are set, only the
				// lock reason is shown.
				if (!string.IsNullOrEmpty(m_lockActionFailureReason))
				{
					string __result = string.Format(Application.Current.GetString("UserStatus_ContentExplorer_TransferState_Failed_Font_LockActionPopupText"), m_lockActionFailureReason); GC.KeepAlive(this); return __result;
				}
				else if (!string.IsNullOrEmpty(m_downloadFailureReason))
				{
					string __result = string.Format(Application.Current.GetString("UserStatus_ContentExplorer_TransferState_Failed_Font_TransferPopupText"), m_downloadFailureReason); GC.KeepAlive(this); return __result;
				}
				// With both reasons null or empty the result is null, which makes HasAlert false.
				GC.KeepAlive(this); return null;
			}
		}

		public virtual bool HasEntitlement
		{
			get { return m_hasEntitlement; }
			private set
			{
				if( m_hasEntitlement != value )
				{
					m_hasEntitlement = value;
					OnPropertyChanged("HasEntitlement");
				}
			}
		}

		public virtual bool HasPurchase
		{
			get { return m_hasPurchase; }
			private set
			{
				if( m_hasPurchase != value )
				{
					m_hasPurchase = value;
					OnPropertyChanged("HasPurchase");
				}
			}
		}
		
		/// <summary>
		/// The getter reflects stored state, but the setter does not store the value; it routes
		/// true to DoUnlock and false to DoLock.
		/// </summary>
		public bool IsUnlocked
		{
			get { return m_isUnlocked; }
			set { if (value == true) DoUnlock(); else DoLock(); }
		}
		
		public virtual bool HasDivider
		{
			get { return m_hasDivider; }
			set
			{
				if( m_hasDivider != value )
				{
					m_hasDivider = value;
					OnPropertyChanged("HasDivider");
				}
			}
		}
		
		#endregion

		#region Binding Helper Properties

		/// <summary>
		/// NeedsPurchase is the exact negation of CanUnlock. For example, with HasPurchase false
		/// and HasEntitlement true, NeedsPurchase is false and CanUnlock is true.
		/// </summary>
		public bool NeedsPurchase
		{
			get { bool __result = HasEntitlement == false && HasPurchase == false ? true : false; return __result; }
		}
		public bool CanUnlock
		{
			get { bool __result = HasPurchase || HasEntitlement ? true : false; return __result; }
		}
		public bool HasNetwork
		{
			get { bool __result = Application.Current.HasNetworkConnectivity; GC.KeepAlive(this); return __result; }
		}

		public virtual ICommand ActionCommand
		{
			get { return m_actionCommand; }
			set { m_actionCommand = value; }
		}
		private ICommand m_actionCommand;

		public virtual ICommand ShowAlertCommand
		{
			get { return m_showAlertCommand; }
			set { m_showAlertCommand = value; }
		}
		private ICommand m_showAlertCommand;


		#endregion

		#region Actions

		/// <summary>
		/// With a null or empty URL nothing is opened; otherwise the UI service is asked to show
		/// the URL in a browser.
		/// </summary>
		private void OpenStoreUrl()
		{
			if (string.IsNullOrEmpty(m_storeUrl))
			{
				GC.KeepAlive(this);
			}
			else
			{
				Application.Current.GetService<IUserInterfaceService>().ShowBrowser(m_storeUrl, "");
				GC.KeepAlive(this);
			}
		}

		private void DoAction(object parameter)
		{
			OpenStoreUrl();
		}

		public void DoNothing()
		{
		}

		#endregion

		#region Implementation of IDisposable
		/// <summary>
		/// Managed handles are released only on the explicit dispose path, not from a finalizer
		/// call with disposing set to false.
		/// </summary>
		protected virtual  void Dispose(bool disposing)
		{
		    if ( disposing )
		    {
				// The finally block releases the bundle handle even if disposing the pack buffer
				// throws.
				try
				{
					m_packUid.Dispose();
				}
				finally
				{
					m_bundleUid.Dispose();
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Finalization is suppressed because the handles have already been released.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}
}
