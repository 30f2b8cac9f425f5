/*
 * Shows a PDF preview by rasterizing it off the UI thread. Changes to PathName or
 * LoadDocumentOptions, and size changes, are passed to a helper and call InvalidateControl.
 * InvalidateControl cancels the helper's current spread drawing, waits until the previous render
 * has finished, and then starts a BackgroundWorker. The worker has the helper render a bitmap at
 * the control's size. The completion handler stores that bitmap on the UI thread and requests a
 * redraw, and OnRender draws it fitted into the control.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Preview Control
    /// </summary>
    public partial class PdfPreviewControl : ContentControl
    {
        #region Dependency Variables
        
        public static readonly DependencyProperty PathNameProperty
            = DependencyProperty.Register("PathName", typeof(string), typeof(PdfPreviewControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnPathNameChanged));

        public static readonly DependencyProperty LoadDocumentOptionsProperty
            = DependencyProperty.Register("LoadDocumentOptions", typeof(LoadDocumentOptionsWrapper), typeof(PdfPreviewControl), new FrameworkPropertyMetadata(new LoadDocumentOptionsWrapper(), FrameworkPropertyMetadataOptions.None, OnLoadDocumentOptionsChanged)); 

        #endregion        

        /// <summary>
        /// Starts signaled so the first InvalidateControl does not block; Render signals it again
        /// in its finally block, after every run.
        /// </summary>
        private AutoResetEvent eNotInRender = new AutoResetEvent(true);

        #region Construction

        //! Constructor
        public PdfPreviewControl()
        {
            InitializeComponent();

            if (helper == null)
            {
                helper = new PdfPreviewControlHelper();
            }

            
            // The hookup waits for Loaded because Window.GetWindow only finds a window once the
            // control sits in a window's visual tree.
            this.Loaded += (sender, e) =>
            {
                // Hooks the Closed event of the host window so the helper is dropped once that
                // window has closed.
                Window.GetWindow(this).Closed += (sender1, e1) => OnClosing();
            };
            
        }

        private void OnClosing()
        {
            // Once this runs, Render returns without a bitmap.
            helper = null;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Current PathName of the PDF
        /// </summary>
        public string PathName
        {
            get { return (string)GetValue(PathNameProperty); }
            set { SetValue(PathNameProperty, value); }
        }

        /// <summary>
        /// <para> Load Document Options </para>
        /// Options to use with the PDF File - such as page range.
        /// <para> Type:  <see cref="LoadDocumentOptionsWrapper" /> </para> 
        /// <para> Belongs to: <see cref="PdfPreviewControl" /> </para> 
        /// </summary>
        public LoadDocumentOptionsWrapper LoadDocumentOptions
        {
            get { return (LoadDocumentOptionsWrapper)GetValue(LoadDocumentOptionsProperty); }
            set { SetValue(LoadDocumentOptionsProperty, value); }
        }

        #endregion

        #region Callback

        /// <summary>
        /// Callback for PathName - called to target the appropriate file.
        /// </summary>
        /// <param name="obj">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        public static void OnPathNameChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // A new value that is not a string, such as null, is not forwarded, so the helper
            // keeps its previous path.
            if (obj != null && e.NewValue is string)
            {
                (obj as PdfPreviewControl).helper.PathName = (string)e.NewValue;
                (obj as PdfPreviewControl).InvalidateControl();
            }
        }

        /// <summary>
        /// Callback for LoadDocumentOptions
        /// </summary>
        /// <param name="obj">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        public static void OnLoadDocumentOptionsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj != null && e.NewValue is LoadDocumentOptionsWrapper)
            {
                (obj as PdfPreviewControl).helper.LoadDocumentOptions = (LoadDocumentOptionsWrapper)e.NewValue;
                (obj as PdfPreviewControl).InvalidateControl();
            }
        }

        #endregion

        #region Rendering

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            InvalidateControl();
        }

        protected void InvalidateControl()
        {
            // Cancelling first lets a render that is still running end sooner, so the wait below
            // is shorter.
            helper.CancelDrawSpread();
            // Blocks the UI thread until the previous worker's Render reaches its finally block,
            // so only one render uses the helper at a time.
            eNotInRender.WaitOne();
            // Keeps the event unsignaled until the new worker's Render sets it.
            eNotInRender.Reset();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += Render;
            worker.RunWorkerCompleted += Invalidate;
            // RenderSize is captured here on the UI thread because the worker reads its size only
            // from the argument.
            worker.RunWorkerAsync(RenderSize);
        }

        protected void Render(object sender, DoWorkEventArgs e)
        {
            try
            {
				// RenderSize is read on the UI thread when the render starts and handed to the worker.
				Rect rect = new Rect(new Point(0,0), (Size)e.Argument);
				// Before layout the size can be zero; returning leaves no result, so the
				// completion handler keeps the old bitmap.
				if (rect.Width == 0 || rect.Height == 0)
				{
					return;
                }

				if (helper == null)
                {
                    return;
                }

                RasterBitmap result = helper.Render(rect);
                if(result != null)
                {
                    // Freezing lets the bitmap made on the worker thread be stored and drawn on
                    // the UI thread.
                    result.Freeze();
                    e.Result = result;
                }
            }
            finally
            {
                eNotInRender.Set();
            }
        }

        protected void Invalidate(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error or cancellation the previous bitmap stays on screen.
            if (e.Error != null || e.Cancelled)
            {
                return;
            }

            if (e.Result != null)
            {
                m_bitmap = (RasterBitmap)e.Result;
                InvalidateVisual();
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect control_rect = new Rect(0, 0, RenderSize.Width, RenderSize.Height);

            if (m_bitmap != null)
            {
                // The helper maps the bitmap's pixel size into the control's area, and that
                // rectangle is where the image is drawn.
                Rect target_rect = helper.FitRect(control_rect, new Rect(0, 0, m_bitmap.Width, m_bitmap.Height));
                drawingContext.DrawImage(m_bitmap, target_rect);
            }
        }

        #endregion

        private PdfPreviewControlHelper helper;
        /// <summary>
        /// Holds the last bitmap a render produced; OnRender draws nothing while it is null.
        /// </summary>
        private RasterBitmap m_bitmap;
    }
}
