/*
 * Keeps a list of AppearanceItem rows for the current selection, a selected row and a set of
 * commands that a user interface can bind to. Connect subscribes eight handlers to the
 * InteropService, and Disconnect removes the same eight. New selections, draw-order changes and
 * document switches rebuild the list through Repopulate(false). Attribute, transform and
 * line-style notifications call Update with the notification's preview flag, while document
 * defaults, ICC profile and unit changes call Update(false, false). The add commands are enabled
 * by HasSelection, and the remove and duplicate commands also need a chosen row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public partial class AppearancePageDataSource : PageDataSource, IDragDropDataSource
	{
		/// <summary>
		/// Both row indices start at -1, meaning no row is chosen. The four edit-stroke commands
		/// are given only an execute handler, with no can-execute delegate.
		/// </summary>
		public AppearancePageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
		{
			m_lastSelectedRow = -1;

			m_serviceProvider = serviceProvider;

			m_selectedIndex = -1;

			// Create commands
			m_addStrokeCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnAddStrokeCommand, CanAddStrokeCommand);
			m_addFillCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnAddFillCommand, CanAddFillCommand);
			m_removeItemCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnRemoveItemCommand, CanRemoveItemCommand);
			m_duplicateItemCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnDuplicateItemCommand, CanDuplicateItemCommand);
			m_beginEditStrokeCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnBeginEditStrokeCommand);
			m_continueEditStrokeCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnContinueEditStrokeCommand);
			m_endEditStrokeCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnEndEditStrokeCommand);
			m_cancelEditStrokeCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnCancelEditStrokeCommand);
		}

		// PROPERTIES
		public virtual System.Collections.IList Items
		{
			get
			{
				return m_items;
			}
		}

		public virtual int SelectedIndex
		{
			get
			{
				return m_selectedIndex;
			}
			// Nothing is raised when the value is unchanged, so setting 2 while it is already 2
			// does nothing. OnSelectedIndexChanged runs before the PropertyChanged notification.
			set
			{
				if (!Equals(m_selectedIndex, value))
				{
					m_selectedIndex = value;
					OnSelectedIndexChanged();
					OnPropertyChanged("SelectedIndex");
				}
			}
		}


		public virtual Velmelia.Interop.Persona.UserInterface.ColourProfiles Profiles
		{
			get
			{
				return m_profiles;
			}
		}

		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand AddStrokeCommand
		{
			get
			{
				return m_addStrokeCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}

		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand AddFillCommand
		{
			get
			{
				return m_addFillCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}

		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand RemoveItemCommand
		{
			get
			{
				return m_removeItemCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}

		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand DuplicateItemCommand
		{
			get
			{
				return m_duplicateItemCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}
		
		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand BeginEditStrokeCommand
		{
			get
			{
				return m_beginEditStrokeCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}

		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand ContinueEditStrokeCommand
		{
			get
			{
				return m_continueEditStrokeCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}

		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand EndEditStrokeCommand
		{
			get
			{
				return m_endEditStrokeCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}

		public virtual Velmelia.Interop.Persona.Commands.DelegateCommand CancelEditStrokeCommand
		{
			get
			{
				return m_cancelEditStrokeCommand as Velmelia.Interop.Persona.Commands.DelegateCommand;
			}
		}

		/// <summary>
		/// The setter raises no property-change notification, so bound views are not told when the
		/// drawer closes from code.
		/// </summary>
		public virtual bool IsFlyoutOpen
		{
			// The U1 attributes marshal the bool as a single byte across the interop boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_flyoutOpen;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_flyoutOpen = value;
			}
		}

		// METHODS
		public void Connect()
		{
			// The service is looked up on every call, so Disconnect only detaches these handlers
			// if the provider returns the same instance. Each call adds another subscription, so
			// calling Connect twice makes every handler run twice until Disconnect is called
			// twice. The final Repopulate fills the list from the state at connect time.
			Velmelia.Interop.Persona.Services.InteropService interopService = m_serviceProvider.GetService<Velmelia.Interop.Persona.Services.InteropService>();
			interopService.NewSelectionNotification += OnNewSelectionNotification;
			interopService.NodesAttributesChangedNotification += OnNodesAttributesChangedNotification;
			interopService.NodesTransformedNotification += OnNodesTransformedNotification;
			interopService.LineStyleChangedNotification += OnLineStyleChangedNotification;
			interopService.DocumentDefaultsChangedNotification += OnDocumentDefaultsChangedNotification;
			interopService.DocumentICCProfileChangedNotification += OnDocumentICCProfileChangedNotification;
			interopService.DocumentUnitChangedNotification += OnDocumentUnitChangedNotification;
			interopService.DrawOrderChangedNotification += OnDrawOrderChangedNotification;
			Repopulate(false);
		}

		public void Disconnect()
		{
			Velmelia.Interop.Persona.Services.InteropService interopService = m_serviceProvider.GetService<Velmelia.Interop.Persona.Services.InteropService>();
			interopService.DocumentUnitChangedNotification -= OnDocumentUnitChangedNotification;
			interopService.DocumentICCProfileChangedNotification -= OnDocumentICCProfileChangedNotification;
			interopService.DocumentDefaultsChangedNotification -= OnDocumentDefaultsChangedNotification;
			interopService.LineStyleChangedNotification -= OnLineStyleChangedNotification;
			interopService.NodesAttributesChangedNotification -= OnNodesAttributesChangedNotification;
			interopService.NodesTransformedNotification -= OnNodesTransformedNotification;
			interopService.NewSelectionNotification -= OnNewSelectionNotification;
			interopService.DrawOrderChangedNotification -= OnDrawOrderChangedNotification;
			// Keeps this instance reachable until all the unsubscriptions have finished.
			GC.KeepAlive(this);
		}

		public void ClearItems()
		{
			m_items.Clear();
			GC.KeepAlive(this);
		}

		// METHODS from IDragDropDataSource
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CanStartDrag()
		{
			// Dragging is allowed for every row.
			return true;
		}

		public virtual void DropCategory(object sourceCategory, object targetCategory, [MarshalAs(UnmanagedType.U1)]bool after, [MarshalAs(UnmanagedType.U1)]bool copy)
		{
		}

		/// <summary>
		/// A different document means different items, so the whole list is rebuilt.
		/// </summary>
		protected override void OnCurrentDocumentChanged()
		{
			Repopulate(false);
		}

		private void OnNewSelectionNotification(object @object, NewSelectionNotificationEventArgs args)
		{
			Repopulate(false);
		}

		private void OnNodesAttributesChangedNotification(object @object, NodesAttributesChangedNotificationEventArgs args)
		{
			// Attribute and transform changes pass true as the second argument, while line-style
			// changes pass false.
			Update(args.IsPreview, true);
			GC.KeepAlive(this);
		}

		private void OnNodesTransformedNotification(object @object, NodesTransformedNotificationEventArgs args)
		{
			Update(args.IsPreview, true);
			GC.KeepAlive(this);
		}

		private void OnLineStyleChangedNotification(object @object, LineStyleChangedNotificationEventArgs args)
		{
			Update(args.IsPreview, false);
			GC.KeepAlive(this);
		}
		private void OnDocumentDefaultsChangedNotification(object @object, DocumentDefaultsChangedNotificationEventArgs args)
		{
			// Document-wide changes never come with a preview flag, so both arguments are false.
			Update(false, false);
		}

		private void OnDocumentICCProfileChangedNotification(object @object, DocumentICCProfileChangedNotificationEventArgs args)
		{
			Update(false, false);
		}

		private void OnDocumentUnitChangedNotification(object @object, DocumentUnitChangedNotificationEventArgs args)
		{
			Update(false, false);
		}

		private void OnDrawOrderChangedNotification(object @object, DrawOrderChangedNotificationEventArgs args)
		{
			// The flyout is closed before the rebuild because the rows it was opened for may have
			// moved.
			if (IsFlyoutOpen)
			{
				IsFlyoutOpen = false;
			}

			Repopulate(false);
		}

		/// <summary>
		/// A fill or a stroke can be added while something is selected.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CanAddStrokeCommand(object param)
		{
			// HasSelection comes from the base PageDataSource.
			return HasSelection;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool CanAddFillCommand(object param)
		{
			return HasSelection;
		}

		/// <summary>
		/// Like duplicating, removing needs a selection and a chosen row.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CanRemoveItemCommand(object param)
		{
			// -1 means no row is chosen. With a selection and row 0 chosen, the command is
			// enabled.
			return HasSelection && m_selectedIndex != -1;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool CanDuplicateItemCommand(object param)
		{
			return HasSelection && m_selectedIndex != -1;
		}

		// EVENT HANDLERS (Commands)

		private void OnBeginEditStrokeCommand(object param)
		{
		}

		private void OnContinueEditStrokeCommand(object param)
		{
		}

		private void OnEndEditStrokeCommand(object param)
		{
		}

		private void OnCancelEditStrokeCommand(object param)
		{
		}

		private void MakeNoCommandSelectionOnlyByType(int type)
		{
			if (m_items != null)
			{
				// The counter marks that the selection is being set in code for as long as the
				// scan runs.
				m_selectionLock++;
				// Writing the field directly skips the SelectedIndex setter, so
				// OnSelectedIndexChanged does not run here.
				m_selectedIndex = -1;

				// Later matches overwrite earlier ones, so the last current item of the type wins.
				// With item types [1, 2, 1], all current, and type 1, the index ends at 2. If
				// nothing matches, the index stays at -1.
				for (int i = 0; i < m_items.Count; i++)
				{
					if ((int)m_items[i].ItemType == type && m_items[i].IsCurrent)
					{
						m_selectedIndex = i;
					}
				}
				// The notification is raised even when the index did not change.
				OnPropertyChanged("SelectedIndex");
				m_selectionLock--;
			}
		}

		// FIELDS
		private int m_lastSelectedRow;
		/// <summary>
		/// Raised and lowered in pairs around a selection that is set in code.
		/// </summary>
		private int m_selectionLock;
		private bool m_flyoutOpen;
		private Velmelia.Interop.Persona.Services.IServiceProvider m_serviceProvider;
		/// <summary>
		/// Backs Items, and the list is exposed directly rather than copied.
		/// </summary>
		private List<AppearanceItem> m_items;
		private int m_selectedIndex;
		private Velmelia.Interop.Persona.UserInterface.ColourProfiles m_profiles;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_addStrokeCommand;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_addFillCommand;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_removeItemCommand;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_duplicateItemCommand;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_beginEditStrokeCommand;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_continueEditStrokeCommand;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_endEditStrokeCommand;
		private Velmelia.Interop.Persona.Commands.DelegateCommand m_cancelEditStrokeCommand;
	}
}
