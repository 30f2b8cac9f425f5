using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;
using System.Windows.Media;

namespace Velmelia.Interop.Persona.Data
{
    public partial class MasterPlacementDialogDataSource : DialogDataSourceWithReflection
    {
        #region Built in properties


		private SpatialAnchorType m_spatialAnchor;

		private System.Windows.Media.Stretch m_scaleMode;

		private bool m_scaleAttributes;

		private DestinationPage m_destination;

		private bool m_isEnabled;
	
		private bool m_showDestination;

		private string m_name;

		private ObservableCollection<DestinationPage> m_destinations;
		
		public MasterPlacementDialogDataSource(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
		{
			// Created before Fill so the list exists for anything Fill writes into it; Disable
			// later clears this same instance.
			m_destinations = new ObservableCollection<DestinationPage>();

			// Populate the initial contents of our data
			bool success = false;
			// If Fill or the subscription throws, the object disposes itself; success is set only
			// after both have run.
			try
			{
				Fill();
				// The service's event holds a reference to this object, keeping it reachable for
				// as long as the subscription stands.
				Application.Current.GetService<InteropService>().NewSelectionNotification += OnNewSelectionNotification;
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (!success)
					Dispose(true);
			}
		}

		public DestinationPage SetDestinationLabel(int index, string label, int masterPageOffset, int targetPageOffset, int pageCount)
		{
			// Writes label, offsets and page count into the entry at index and returns that same
			// entry.
			DestinationPage destination = m_destinations.GetOrGrowAt(index);
			destination.Label = label;
			destination.MasterPageOffset = masterPageOffset;
			destination.TargetPageOffset = targetPageOffset;
			destination.PageCount = pageCount;
			GC.KeepAlive(this);
			return destination;
		}

		public virtual SpatialAnchorType SpatialAnchor
		{
			get { return m_spatialAnchor; }
			// The property setter always counts as a user edit; call SetSpatialAnchor with false
			// for programmatic changes.
			set { SetSpatialAnchor(value, true); }
		}

		/// <param name="user">Pass true if this is a user edit, false if you programmatically change the property</param>
		public void SetSpatialAnchor(SpatialAnchorType value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			// On a change the callback runs before PropertyChanged; an unchanged value with user
			// false does nothing at all.
			if (m_spatialAnchor != value)
			{
				m_spatialAnchor = value;
				OnSpatialAnchorChanged(user);
				OnPropertyChanged(nameof(SpatialAnchor));
			}
			else if (user)
			{
				// Built-in properties only call OnPropertyChanged if the value has changed, but if we have specified that this is a user edit, the unmanaged code may need to know about the edit
				OnSpatialAnchorChanged(user);
			}
		}

		public virtual System.Windows.Media.Stretch Scale
		{
			get { return m_scaleMode; }
			set { SetScale(value, true); }
		}

		/// <param name="user">Pass true if this is a user edit, false if you programmatically change the property</param>
		public void SetScale(System.Windows.Media.Stretch value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			// Same rules as SetSpatialAnchor: the callback runs first, and a user edit is reported
			// even when the value is unchanged.
			if (m_scaleMode != value)
			{
				m_scaleMode = value;
				OnScaleChanged(user);
				OnPropertyChanged(nameof(Scale));
			}
			else if (user)
			{
				// Built-in properties only call OnPropertyChanged if the value has changed, but if we have specified that this is a user edit, the unmanaged code may need to know about the edit
				OnScaleChanged(user);
			}
		}

		public virtual bool ScaleAttributes
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_scaleAttributes; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { SetScaleAttributes(value, true); }
		}

		/// <param name="user">Pass true if this is a user edit, false if you programmatically change the property</param>
		public void SetScaleAttributes([MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (m_scaleAttributes != value)
			{
				m_scaleAttributes = value;
				OnScaleAttributesChanged(user);
				OnPropertyChanged(nameof(ScaleAttributes));
			}
			else if (user)
			{
				// Built-in properties only call OnPropertyChanged if the value has changed, but if we have specified that this is a user edit, the unmanaged code may need to know about the edit
				OnScaleAttributesChanged(user);
			}
		}

		public virtual DestinationPage Destination
		{
			get { return m_destination; }
			set { SetDestination(value, true); }
		}

		/// <param name="user">Pass true if this is a user edit, false if you programmatically change the property</param>
		public void SetDestination(DestinationPage value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (m_destination != value)
			{
				m_destination = value;
				OnDestinationChanged(user);
				OnPropertyChanged(nameof(Destination));
			}
			else if (user)
			{
				// Built-in properties only call OnPropertyChanged if the value has changed, but if we have specified that this is a user edit, the unmanaged code may need to know about the edit
				OnDestinationChanged(user);
			}
		}

		public virtual bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_isEnabled; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_isEnabled != value)
				{
					m_isEnabled = value;
					OnPropertyChanged(nameof(IsEnabled));
				}
			}
		}

		public virtual bool ShowDestination
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_showDestination; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_showDestination != value)
				{
					m_showDestination = value;
					OnPropertyChanged(nameof(ShowDestination));
				}
			}
		}

		public virtual string SourceName
		{
			get { return m_name; }
			set {
				if (m_name != value)
				{
					m_name = value;
					OnPropertyChanged(nameof(SourceName));
				}
			}
		}

		public virtual ObservableCollection<DestinationPage> Destinations
		{
			get { return m_destinations; }
			set {
				if (m_destinations != value)
				{
					m_destinations = value;
					OnPropertyChanged(nameof(Destinations));
				}
			}
		}

		/// <summary>
		/// Disables and clears contents
		/// </summary>
		protected void Disable()
		{
			// disable
			IsEnabled = false;
			// Cleared with user false so it is not reported as a user edit, and before the list is
			// emptied so it never names an entry outside Destinations.
			SetDestination(null, false);

			// clear
			m_destinations.Clear();
			SourceName = string.Empty;
		}
        #endregion

        #region Method stubs and trampolines

		/// <summary>
		/// Every new selection refills the data through the same Fill the constructor runs.
		/// </summary>
		protected void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
		{
			// fill data
			Fill();

		}



        #endregion


    }

}
