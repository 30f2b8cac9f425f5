/*
 * Exposes a preflight status and tooltip for binding, refreshed through the results-updated
 * handler when the interop service reports new results, when its profile changes, or when the
 * document changes.
 */
using System.Windows;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public partial class PreflightStatusDataSource : DataSourceWithTool
	{
		public PreflightStatusDataSource(IServiceProvider provider) : base(provider)
		{
			// Set only after both subscriptions succeed; if either subscription throws, the
			// finally block disposes the base before the exception propagates.
			bool keepAlive = false;
			try
			{
				InteropService preflightService = provider.GetService<InteropService>();
				preflightService.PreflightResultsUpdatedNotification += OnPreflightResultsUpdatedNotification;
				preflightService.PreflightProfileChangedNotification += OnPreflightProfileChangedNotification;
				System.GC.KeepAlive(this);
				keepAlive = true;
			}
			finally
			{
				if (!keepAlive)
				{
					base.Dispose(true);
				}
			}
		}

		#region Interface

		public virtual PreflightResultStatus Status
		{
			get { return m_status; }
			set
			{
				// Change notification is raised only for a differing value, so repeated refreshes
				// stay quiet.
				if (m_status != value)
				{
					m_status = value;
					OnPropertyChanged("Status");
				}
			}
		}
		public virtual string ToolTip
		{
			get { return m_tooltip; }
			set
			{
				if (m_tooltip != value)
				{
					m_tooltip = value;
					OnPropertyChanged("ToolTip");
				}
			}
		}

		#endregion

		protected override void OnDocumentChanged()
		{
			// Reuses the results handler with null sender and arguments, so that handler must
			// accept nulls.
			OnPreflightResultsUpdatedNotification(null, null);
		}

		protected void OnPreflightProfileChangedNotification(object sender, PreflightProfileChangedNotificationEventArgs e)
		{
			OnPreflightResultsUpdatedNotification(null, null);
		}

		private PreflightResultStatus m_status;
		private string m_tooltip;
	}
}
