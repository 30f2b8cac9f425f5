/*
 * Shows the generated WelvilorAI images from a GenerationsDataSource that the page owns and
 * disposes. The data source is connected while the page is visible and disconnected while it is
 * hidden. A double-clicked item is queued on it through DoubleClickCommand.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Data.WelvilorAI;
using Velmelia.Interop.Persona.Services;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// A Studio page for viewing/opening/deleting generated WelvilorAI images
    /// </summary>
    public partial class GenerationsPage : Border, IDisposable
    {
        private GenerationsDataSource m_images;

        public DelegateCommand DoubleClickCommand { get; private set; }

        public GenerationsDataSource GeneratedImages
        {
            get { return m_images; }
        }

        public GenerationsPage()
        {
            InitializeComponent();

            m_images = new GenerationsDataSource();

            // The list binds GeneratedImages, so it exists before the page is the DataContext.
            DataContext = this;

            DoubleClickCommand = new DelegateCommand(o => DoubleClickItem(o));

            IsVisibleChanged += GenerationsPage_IsVisibleChanged;
        }

        /// <summary>
        /// A second call does nothing, because m_images is null after the first. The visibility
        /// handler is detached first so that it can no longer reach the released data source.
        /// </summary>
        public void Dispose()
        {
            if (m_images != null)
            {
                IsVisibleChanged -= GenerationsPage_IsVisibleChanged;
                m_images.Dispose();
                m_images = null;
            }
        }

        private void GenerationsPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
                m_images.Connect();
            else
                m_images.Disconnect();
        }

        private void DoubleClickItem(object o)
        {
            // A parameter that is not a GeneratedImage reaches Enqueue as null.
            m_images.Enqueue(o as GeneratedImage);
        }
    }
}
