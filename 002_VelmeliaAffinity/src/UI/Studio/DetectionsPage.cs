using System;
using System.Windows;
using System.Windows.Controls;

using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// A page showing a range of detections.
	/// The Connect command should be called whenever the page is becomes active
	/// and the Disconnect command when it becomes inactive.
	/// </summary>
	public partial class DetectionsPage : IDisposable
	{
		private DetectionsPageDataSource m_detections;

		/// <summary>
		/// The data source container for the detection images.
		/// </summary>
		public DetectionsPageDataSource Detections => m_detections;

		/// <summary>
		/// Constructor for the detections page.
		/// </summary>
		public DetectionsPage()
		{
			InitializeComponent();

			m_detections = new();

			// Ensure we can data bind to items (the bindings read Detections, so it exists first)
			DataContext = this;

			// The handler is attached only after the source exists, because the handler calls into
			// it.
			IsVisibleChanged += DetectionsPage_IsVisibleChanged;
		}

		/// <summary>
		/// Dispose of the object.
		/// </summary>
		public void Dispose()
		{
			if (m_detections is not null)
			{
				IsVisibleChanged -= DetectionsPage_IsVisibleChanged;
				m_detections.Dispose();
				// Clearing the field makes a second Dispose call skip the release.
				m_detections = null;
			}
		}

		/// <summary>
		/// Callback invoked when the visibility of the page changes.
		/// </summary>
		private void DetectionsPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// IsVisible already holds the new state here, so showing the page connects the source
			// and hiding it disconnects it.
			if (IsVisible)
			{
				m_detections.Connect();
			}
			else
			{
				m_detections.Disconnect();
			}
		}
	}

	public class DetectionsListBox : ItemsControl
	{
		protected override DependencyObject GetContainerForItemOverride()
		{
			// Each item gets a plain ContentControl as its container rather than the default
			// container.
			return new ContentControl();
		}
	}
}
