namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using Velmelia.Affinity.UI.Controls;
	using Velmelia.Interop.Persona;
	using Velmelia.Interop.Persona.Export;
	using Velmelia.Interop.Persona.Services;
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using Application = Velmelia.Interop.Persona.Application;
	using CursorType = Velmelia.Interop.Persona.CursorType;

	/// <summary>
	/// Interaction logic for ExportDialog.xaml
	/// </summary>
	public partial class ExportDialog : AffinityDialog
	{
		private CollectionViewSource m_itemCollectionView;
		private string m_filter;

		/// <summary>
		/// Uses a custom data context for the dialog to enable it to maintain its own state and
		/// work independently of the rest of the application.
		/// </summary>
		/// <remarks>
		///     This property wraps <see cref="FrameworkElement.DataContext" /> in order to
		///     retain IntelliSense support in the XAML.
		/// </remarks>
		public ExportDialogDataSource DataSource
		{
			get
			{
				return this.DataContext as ExportDialogDataSource;
			}

			set
			{
				// Only the field changes here: FilterText is not written back and the view is not
				// refreshed. A null value throws NullReferenceException.
				m_filter = value.FilterText;					// This is important, we want to reset the filter.
				this.DataContext = value;
			}
		}

		public CollectionViewSource ItemCollectionView
		{
			get
			{
				// The lookup repeats on each access while the resource is missing or is not a
				// CollectionViewSource.
				if (m_itemCollectionView == null)
					m_itemCollectionView = this.Resources["PresetItemCollection"] as CollectionViewSource;
				return m_itemCollectionView;
			}
		}

		public string Filter
		{
			get { return m_filter; }
			set
			{
				m_filter = value;
				// DataSource must be set. The refresh re-runs Item_Filter for every preset item.
				this.DataSource.FilterText = value;
				if (ItemCollectionView != null)
					ItemCollectionView.View.Refresh();
			}
		}

		public ExportDialog()
		{
			InitializeComponent();

			// Override zoom tool behaviour
			zoomPanControl.EnableToolKeys = false;
			// The title shows the zoom percentage, so every scale change must rebuild it.
			zoomPanControl.ContentScaleChanged += (sender, e) => { this.SetTitle(); };
			zoomPanControl.ToolChanged += (sender, e) => { this.UpdateTools(); };

			this.Loaded += ExportDialog_Loaded;
		}

		private void ExportDialog_Loaded(object sender, RoutedEventArgs e)
		{
			// DataSource isn't assigned in the constructor, so subscriptions wait for Loaded. It
			// must be set before the dialog loads.
			this.DataSource.OnFormatChangedEvent += OnFormatChanged;
			this.DataSource.RequestHide += OnRequestHide;
			this.DataSource.RequestClose += OnRequestClose;

			SetTitle();
			UpdateTools();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// These mirror the Loaded subscriptions, so the data source stops calling into a
			// closed dialog.
			this.DataSource.OnFormatChangedEvent -= OnFormatChanged;
			this.DataSource.RequestHide -= OnRequestHide;
			this.DataSource.RequestClose -= OnRequestClose;

			base.OnClosing(e);
		}

		/// <summary>
		/// Callback for filtering the preset items
		/// </summary>
		private void Item_Filter(object sender, FilterEventArgs e)
		{
			// An item that is not an IReflectedItem reaches IsItemInFilter as null.
			e.Accepted = this.DataSource.IsItemInFilter(e.Item as IReflectedItem);
		}

		private void UpdateTools()
		{
			// Sets the correct tool on the preview
			if (this.DataSource.CanZoomExportPreview)
			{
				if (zoomPanControl.Tool is Controls.ZoomPan.ZoomTool)
					zoomPanControl.Cursor = Application.Current.GetService<IImageService>().GetCursor(CursorType.Cursor_ZoomIn).CreateCursor();
				else if (zoomPanControl.Tool is Controls.ZoomPan.PanTool)
					zoomPanControl.Cursor = Application.Current.GetService<IImageService>().GetCursor(CursorType.Cursor_ViewTool).CreateCursor();
			}
		}

		public void SetTitle()
		{
			// Set the window title
			// As we've no standard procedure for the display of the file extension, we don't include it here.
			if (this.DataSource.CanZoomExportPreview)
			{
				// For example, a ContentScale of 1.5 gives 150, shown as "(150%)". The {1:0}
				// format rounds to a whole number.
				var zoomFactor = this.zoomPanControl.ContentScale * 100.0;
				this.Title = String.Format("{0} ({1:0}%)", Velmelia.Affinity.Resources.StringTable.ExportDocumentDialog_Title, zoomFactor);
			}
			else
			{
				this.Title = Velmelia.Affinity.Resources.StringTable.ExportDocumentDialog_Title;
			}
		}

		private void OnFormatChanged(object sender, EventArgs e)
		{
			// Only vector formats refit the preview when the format changes.
			if (this.DataSource.IsCurrentFormatVector)
			{
				zoomPanControl.ScaleToFit();
			}
			SetTitle();
		}

		private void OnRequestHide(object sender, EventArgs e)
		{
			// For a dialog shown with ShowDialog, setting DialogResult closes it and returns true.
			this.DialogResult = true;
		}

		private void ExpanderScrollViewer_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
		{
			// Marking the request handled stops the scroll viewer jumping to elements that ask to
			// be brought into view.
			e.Handled = true;
		}

		protected override void InitialiseFocus()
		{
			Keyboard.Focus(this.ExportButton);
		}

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Return exports only when the command can execute. The key still goes to the zoom
            // tool afterwards.
            if (e.Key == Key.Return && this.ExportButton.Command != null && this.ExportButton.Command.CanExecute(null))
            {
                this.ExportButton.Command.Execute(null);
                e.Handled = true;
            }

			// Pass keyboard events to the active tool.
			if (zoomPanControl != null && zoomPanControl.IsEnabled)
				zoomPanControl.Tool.KeyDown(e.Key);
        }
    }
}
