using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.DragDrop;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// This dialog manages the editing of brush parameters.
	/// </summary>
	public partial class BrushEditor : AffinityDialog, IComponentConnector
	{
		#region Member Variables
		private IBrushGalleryManager m_manager;
		// Keep track of the current sub-brush editor so that it can be closed down when necessary.
		private BrushEditor m_subBrushEditor = null;
		#endregion

		#region Public Properties
		public DelegateCommand EditSubBrushCommand { get; set; }
		public System.Windows.Input.ICommand AddNozzleCommand { get; set; }
		public System.Windows.Input.ICommand RemoveNozzleCommand { get; set; }
		public System.Windows.Input.ICommand SetBaseTextureCommand { get; set; }
		public System.Windows.Input.ICommand RemoveBaseTextureCommand { get; set; }
		public System.Windows.Input.ICommand InvertBaseTextureCommand { get; set; }
		public System.Windows.Input.ICommand ResetCommand { get; set; }
		public System.Windows.Input.ICommand BeginEditCommand { get; set; }
		public System.Windows.Input.ICommand EndEditCommand { get; set; }
		#endregion

		#region Private Properties
		// Get the data source from the DataContext.
		private BrushEditorDataSource DataSource { get { return DataContext as BrushEditorDataSource; } }

		/// <summary>
		/// True only when owned by another BrushEditor. A sub-editor never hooks application
		/// notifications; its owner closes it instead.
		/// </summary>
		private bool IsSubEditor { get { return Owner != null && Owner is BrushEditor; } }
		#endregion

		#region Public Properties
		public bool IsEditingSelection { get { return DataSource.IsEditingSelection; } }

		// Note: These need to be declared on UI thread.
		public DefaultDragHandler DefaultDragHandler { get { return new DefaultSubBrushDragHandler(); } }
		/// <summary>
		/// Each read builds a new handler bound to the DataSource current at that moment. Read it
		/// only after the constructor has assigned DataContext.
		/// </summary>
		public DefaultDropHandler DefaultDropHandler { get { return new DefaultSubBrushDropHandler(DataSource); } }

		public IBrushGalleryManager Manager { get { return m_manager; } }
		#endregion

		#region Construction

		public BrushEditor(IBrushGalleryManager mgr)
			: this(mgr, null)
		{
		}

		public BrushEditor(IBrushGalleryManager mgr, BrushEditor owner)
		{
			InitializeComponent();

			// Owner must be set before Show so CenterOwner can position a sub-editor over its
			// parent.
			if (owner != null)
				Owner = owner;
			m_manager = mgr;

			WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
			ResizeMode = ResizeMode.NoResize;	// the dialog is fixed size for now

			// Setup commands.
			AddNozzleCommand = new DelegateCommand(AddNozzle, CanAddNozzle);
			RemoveNozzleCommand = new DelegateCommand(RemoveNozzle, CanRemoveNozzle);
			SetBaseTextureCommand = new DelegateCommand(SetBaseTexture);
			RemoveBaseTextureCommand = new DelegateCommand(RemoveBaseTexture);
			InvertBaseTextureCommand = new DelegateCommand(InvertBaseTexture);
			BeginEditCommand = new DelegateCommand(BeginEdit);
			EndEditCommand = new DelegateCommand(EndEdit);
			EditSubBrushCommand = new DelegateCommand(EditSubBrush, CanEditSubBrush);

			// Set up the DataContext first so that when we initialise below data gets set up.
			DataContext = new BrushEditorDataSource(mgr, (owner != null) ? owner.DataSource : null, Application.Current);

			// Must follow the DataContext assignment. DataSource is read from DataContext and is
			// null before it.
			DataSource.PropertyChanged += DataSource_PropertyChanged;
			// Notifications are attached on show and detached on hide. IsVisibleChanged fires only
			// on a change, so each attach is paired with one detach.
			IsVisibleChanged += BrushEditor_IsVisibleChanged;
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Only a change to SubBrush affects a command's CanExecute here.
		/// </summary>
		void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				case "SubBrush":
					EditSubBrushCommand.RaiseCanExecuteChanged();
					break;
			}
		}

		void BrushEditor_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			// Only set this editor for updating once it is visible, to mimimise overhead.
			if (IsVisible)
				AttachNotifications();
			else
				DetachNotifications();
		}
		#endregion

		#region Private Helpers
		/// <summary>
		/// Every handler added here must be removed in DetachNotifications. Otherwise a hidden
		/// editor keeps re-initialising and stays reachable from the services.
		/// </summary>
		private void AttachNotifications()
		{
			// Attach selection changed, document view changed and current view tool changed events.
			if (!IsSubEditor)
			{
				Application.Current.GetService<InteropService>().NewSelectionNotification += BrushEditor_NewSelectionNotification;
				Application.Current.GetService<IDocumentViewService>().CurrentViewChanged += BrushEditor_CurrentViewChanged;
				Application.Current.GetService<INotificationService>().CurrentViewToolChanged += BrushEditor_CurrentViewToolChanged;
				// Catch notifications about line style changes.
				Application.Current.GetService<InteropService>().LineStyleChangedNotification += BrushEditor_LineStyleChangedNotification;
				// Also catch notifications about changed the current workspace.
				Application.Current.GetService<IWorkspaceOwnerService>().CurrentWorkspaceChanged += BrushEditor_WorkspaceChangedNotification;
			}
		}

		/// <summary>
		/// Hiding a top-level editor also closes its open sub-editor.
		/// </summary>
		private void DetachNotifications()
		{
			// Detach.
			if (!IsSubEditor)
			{
				Application.Current.GetService<InteropService>().NewSelectionNotification -= BrushEditor_NewSelectionNotification;
				Application.Current.GetService<IDocumentViewService>().CurrentViewChanged -= BrushEditor_CurrentViewChanged;
				Application.Current.GetService<INotificationService>().CurrentViewToolChanged -= BrushEditor_CurrentViewToolChanged;
				Application.Current.GetService<InteropService>().LineStyleChangedNotification -= BrushEditor_LineStyleChangedNotification;
				Application.Current.GetService<IWorkspaceOwnerService>().CurrentWorkspaceChanged -= BrushEditor_WorkspaceChangedNotification;

				// Close down the sub-editor if we had one.
				if (m_subBrushEditor != null)
				{
					m_subBrushEditor.Close();
					m_subBrushEditor = null;
				}
			}
		}

		/// <summary>
		/// Handled is set only after re-initialising, once the brush has been updated.
		/// </summary>
		private void BrushEditor_LineStyleChangedNotification(object sender, LineStyleChangedNotificationEventArgs e)
		{
			// Update in response to changes in LineStyles.
			Initialise(false);

			// Mark this event as handled - the brush editor has modified the brush appropriately now.
			e.Handled = true;
		}

		private void BrushEditor_NewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
		{
			// Important to re-initialise with the selection. Could change for a number of reasons, e.g. if switching to a vector group.
			InitialiseWithSelection(false);
		
			// Mark this event as handled - the brush editor has modified the brush appropriately now.
			e.Handled = true;
		}

		private void BrushEditor_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
		{
			// Important to re-initialise with the brush settings from the new tool.
			InitialiseWithSelection(false);
		}

		private void BrushEditor_CurrentViewChanged(object sender, DocumentViewEventArgs e)
		{
			// Important to re-initialise with the selection. Could change for a number of reasons, e.g. if switching to a vector group.
			InitialiseWithSelection(false);
		}
		
		private void BrushEditor_WorkspaceChangedNotification(object sender, Velmelia.Interop.Persona.Workspaces.WorkspaceChangedEventArgs e)
		{
			// Important to re-initialise with the selection, as we may be changing the current tool.
			InitialiseWithSelection(false);
		}

		/// <summary>
		/// Refreshed through the SubBrush property change, not on every CommandManager requery.
		/// </summary>
		private bool CanEditSubBrush(object param)
		{
			return DataSource.SubBrush != null;
		}

		/// <summary>
		/// At most one sub-editor is open at a time. param must be an IRasterBrushDataSource, or
		/// the cast throws.
		/// </summary>
		private void EditSubBrush(object param)
		{
			// Close down the old sub-editor in case one was already open.
			if (m_subBrushEditor != null)
				m_subBrushEditor.Close();

			// Set up the new sub-editor, initialised to the correct values.
			m_subBrushEditor = new BrushEditor(m_manager, this);
			// This editor is passed as owner, so the new editor is a sub-editor and skips
			// application notifications.
			m_subBrushEditor.InitialiseWithSubBrush((IRasterBrushDataSource)param);
			m_subBrushEditor.Show();
		}

		/// <summary>
		/// Only a top-level editor disposes its data source. A sub-editor's data source is built
		/// from the owner's data source.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Clear notification handlers.
			if (!IsSubEditor && DataSource != null)
				DataSource.Dispose();
		}

		/// <summary>
		/// Initialise this dialog's UI with the currently selected brush in the Persona UI.
		/// </summary>
		/// <remarks>
		/// If we are displaing a sub-brush editor at present, close it.
		/// </remarks>
		public void Initialise(bool updateOriginalBrush)
		{
			// Initialise the data and close any brush editor if this editor is representative of a sub-brush.
			if (DataSource.Initialise(updateOriginalBrush))
			{
				// Any open sub-editor is closed only when DataSource.Initialise reports a change.
				if (m_subBrushEditor != null)
				{
					m_subBrushEditor.Close();
					m_subBrushEditor = null;
				}
			}
		}

		/// <summary>
		/// Initialise this dialog's UI with the given property list.
		/// </summary>
		/// <remarks>
		/// If we are displaing a sub-brush editor at present, close it.
		/// </remarks>
		public void InitialiseWithPropertyList(IRasterBrushDataSource ds)
		{
			// Initialise the data and close any brush editor if this editor is representative of a sub-brush.
			if (DataSource.InitialiseWithPropertyList(ds))
			{
				if (m_subBrushEditor != null)
				{
					m_subBrushEditor.Close();
					m_subBrushEditor = null;
				}
			}
		}

		/// <summary>
		/// Initialise this dialog's UI with the brush of the current selection.
		/// </summary>
		public void InitialiseWithSelection(bool updateOriginalBrush)
		{
			// Initialise the data and close any brush editor if this editor is representative of a sub-brush.
			if (DataSource.InitialiseWithSelection(updateOriginalBrush))
			{
				if (m_subBrushEditor != null)
				{
					m_subBrushEditor.Close();
					m_subBrushEditor = null;
				}
			}
		}

		/// <summary>
		/// Initialise this dialog's UI with a sub-brush from elsewhere, e.g. to edit from within another dialog.
		/// </summary>
		public void InitialiseWithSubBrush(IRasterBrushDataSource ds)
		{
			// Unlike the other initialisers, this closes no sub-editor.
			DataSource.InitialiseWithSubBrush(ds);
		}

		private void AddNozzle(object param)
		{
			Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
			dlg.Multiselect = false;
			dlg.CheckPathExists = true;
			// Only raster files can be picked, one at a time.
			dlg.Filter = FileTypes.GetFilterText(FileTypes.GetRaster(true));

			// ShowDialog returns bool?, so a cancelled or null result adds nothing.
			if (dlg.ShowDialog(this) == true)
			{
				(DataContext as BrushEditorDataSource).AddNozzle(dlg.FileName);
				(RemoveNozzleCommand as DelegateCommand).RaiseCanExecuteChanged();
			}
		}

		private bool CanAddNozzle(object param)
		{
			// Read a value from the editor data source.
			var ds = DataContext as BrushEditorDataSource;
			// Returns false rather than throwing when DataContext is not a BrushEditorDataSource.
			return ds != null ? ds.CanAddNozzle() : false;
		}

		private void RemoveNozzle(object param)
		{
			var ds = DataContext as BrushEditorDataSource;
			// Removes whichever nozzle is selected at the moment the command runs.
			ds.RemoveNozzle(ds.SelectedNozzleIndex);
			(RemoveNozzleCommand as DelegateCommand).RaiseCanExecuteChanged();
		}

		private bool CanRemoveNozzle(object param)
		{
			// Read a value from the editor data source.
			var ds = DataContext as BrushEditorDataSource;
			return ds != null ? ds.CanRemoveNozzle() : false;
		}

		private void SetBaseTexture(object param)
		{
			Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
			dlg.Multiselect = false;
			dlg.CheckPathExists = true;
			dlg.Filter = FileTypes.GetFilterText(FileTypes.GetRaster(true));

			if (dlg.ShowDialog(this) == true)
				(DataContext as BrushEditorDataSource).SetBaseTexture(dlg.FileName);
		}

		private void RemoveBaseTexture(object param)
		{
			(DataContext as BrushEditorDataSource).RemoveBaseTexture();
		}

		private void InvertBaseTexture(object param)
		{
			(DataContext as BrushEditorDataSource).InvertBaseTexture();
		}

		private void BeginEdit(object param)
		{
			(DataContext as BrushEditorDataSource).BeginEdit();
		}

		private void EndEdit(object param)
		{
			(DataContext as BrushEditorDataSource).EndEdit();
		}
		#endregion
	}
}
