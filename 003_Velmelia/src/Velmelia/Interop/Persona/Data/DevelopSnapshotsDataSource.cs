/*
 * Keeps a list of snapshot names, a selected index and add/delete commands for binding to a view.
 * The list is refreshed when the interop service reports that snapshots changed, and when the tool
 * or document changes. Each refresh, and each call to OnSelectedItemsChanged, makes bound controls
 * re-query whether the commands can run. The constructor subscribes to the service, builds the
 * commands, then fills the list.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	public  partial class DevelopSnapshotsDataSource
		:	DataSourceWithTool
	{
		public virtual DelegateCommand AddSnapshot
		{
			get
			{
                return m_addSnapshot;
			}
			set
			{
                // A change notification is raised only when a different command instance is
                // assigned.
                if (m_addSnapshot != value)
                {
                    m_addSnapshot = value;
                    OnPropertyChanged("AddSnapshot");
                }
			}
		}
        public virtual DelegateCommand DeleteSnapshot
        {
            get
            {
                return m_deleteSnapshot;
            }
            set
            {
                if (m_deleteSnapshot != value)
                {
                    m_deleteSnapshot = value;
                    OnPropertyChanged("DeleteSnapshot");
                }
            }
        }

        /// <summary>
        /// Index into Snapshots, where -1 means nothing is selected and disables DeleteSnapshot.
        /// </summary>
        public virtual int SelectedSnapshot
        {
            get
            {
                return m_selectedSnapshot;
            }
            set
            {
                if (m_selectedSnapshot != value)
                {
                    m_selectedSnapshot = value;
                    // OnSelectedSnapshotChanged runs before listeners hear of the new value.
                    OnSelectedSnapshotChanged();
                    OnPropertyChanged("SelectedSnapshot");
                }
            }
        }
        /// <summary>
        /// Returns the list itself, with no setter, so changes to the list raise no property
        /// notification here.
        /// </summary>
        public virtual List<string> Snapshots
        {
            get
            {
                return m_snapshots;
            }
        }

		public DevelopSnapshotsDataSource( Services.IServiceProvider serviceProvider )
            : base(serviceProvider)
		{
            // Starting at -1 keeps CanDeleteSnapshot false until something is selected.
            m_selectedSnapshot = -1;
            m_inUpdate = false;
			bool success = false;
			try
			{
                serviceProvider.GetService<InteropService>().DevelopSnapshotsChangedNotification += OnDevelopSnapshotsChangedNotification;

                m_addSnapshot = new DelegateCommand(OnAddSnapshot, CanAddSnapshot);
                m_deleteSnapshot = new DelegateCommand(OnDeleteSnapshot, CanDeleteSnapshot);

                UpdateSnapshots();
				
				success = true;
			}
			finally
			{
				// If any step above throws, success stays false and the partly built object is
				// disposed before the exception propagates.
				if (!success)
				{
					Dispose( true ); 
				}
			}
		}

		/// <summary>
		/// Asks bound controls to re-query both commands, and KeepAlive keeps this instance
		/// reachable until those calls return.
		/// </summary>
		public  void OnSelectedItemsChanged()
		{
            
            m_deleteSnapshot.RaiseCanExecuteChanged();
            m_addSnapshot.RaiseCanExecuteChanged();

            GC.KeepAlive( this );
		}

        [return: MarshalAs( UnmanagedType.U1 )]
        protected  bool CanAddSnapshot( object parameter )
		{
			// Adding depends only on an active tool, never on the selection.
			if( ! HasTool() )
			{
				return false;
			}

			return true;
		}

        [return: MarshalAs( UnmanagedType.U1 )]
        protected  bool CanDeleteSnapshot( object parameter )
		{
            return (SelectedSnapshot != -1);
		}

        protected  void OnDevelopSnapshotsChangedNotification( object sender, DevelopSnapshotsChangedNotificationEventArgs e )
		{
			// The list is rebuilt before the notification is marked handled.
			UpdateSnapshots();
            e.Handled = true;
			GC.KeepAlive( this );
		}

        
        /// <summary>
        /// Tool and document switches both refresh the list, then re-evaluate the commands.
        /// </summary>
        protected override void OnToolChanged()
		{
            UpdateSnapshots();
			OnSelectedItemsChanged();
		}
        
        protected override void OnDocumentChanged()
		{
            UpdateSnapshots();
			OnSelectedItemsChanged();
		}

        private DelegateCommand m_addSnapshot;
        private DelegateCommand m_deleteSnapshot;
        private List<String> m_snapshots;
        private int m_selectedSnapshot;
        private Boolean m_inUpdate;
    }
}
