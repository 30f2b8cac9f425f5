/*
 * Renders one page of a document into a bitmap on a background worker and draws that bitmap fitted
 * into the control. Changes to Document or PageIndex pass the new value to the shared helper and
 * call InvalidateControl, as do size changes. InvalidateControl cancels any pending draw, blocks
 * until a render in progress signals the event, then starts a worker with the current size. Render
 * runs on the worker and freezes its bitmap, and the completion handler on the UI thread stores it
 * and asks WPF to call OnRender. The helper is cleared when the owning window closes.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Content control that renders a preview of a page of a document.
    /// </summary>
    public partial class DocumentPreviewControl : ContentControl
    {
        #region Private Members
        /// <summary>
        /// Starts signaled so the first InvalidateControl does not block. Each Render signals it
        /// once, releasing one waiting InvalidateControl, which blocks the UI thread while it
        /// waits.
        /// </summary>
        private AutoResetEvent eNotInRender = new AutoResetEvent(true);
        private DocumentPreviewControlHelper helper;
        #endregion

        #region CLR Properties

        public static readonly DependencyProperty DocumentProperty =
          DependencyProperty.Register(
            "Document", typeof(Document), typeof(DocumentPreviewControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None,
              new PropertyChangedCallback(OnDocumentChanged)
            ));

        public Document Document
        {
            get { return (Document)GetValue(DocumentProperty); }
            set { SetValue(DocumentProperty, value); }
        }

        public static readonly DependencyProperty PageIndexProperty =
          DependencyProperty.Register(
            "PageIndex", typeof(int), typeof(DocumentPreviewControl),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.None,
              new PropertyChangedCallback(OnPageIndexChanged)
            ));

        public int PageIndex
        {
            get { return (int)GetValue(PageIndexProperty); }
            set { SetValue(PageIndexProperty, value); }
        }
        #endregion // CLR Properties

        #region Constructor
        public DocumentPreviewControl()
        {
            InitializeComponent();

            if (helper == null)
            {
                helper = new DocumentPreviewControlHelper();
            }

            // Hooks the owning window only after Loaded, when Window.GetWindow can find it. Once
            // the window closes, helper is null and Render returns without drawing.
            Loaded += delegate
            {
                Window.GetWindow(this).Closed += delegate ( object sender, System.EventArgs e ) { OnClosing(); };
            };
        }

        private void OnClosing()
        {
            helper = null;
        }
        #endregion // Constructor

        #region Private/Protected Methods
        /// <summary>
        /// Callback when the Document is changed.
        /// </summary>
        public static void OnDocumentChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Acts only when the new value is a Document, so clearing the property leaves the
            // helper holding the previous document.
            if (obj != null && (e.NewValue) is Document)
            {
                (obj as DocumentPreviewControl).helper.Document = (Velmelia.Interop.Persona.Document)e.NewValue;
                (obj as DocumentPreviewControl).InvalidateControl();
            }
        }

        public static void OnPageIndexChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj != null && (e.NewValue) is int)
            {
                (obj as DocumentPreviewControl).helper.PageIndex = (int)(e.NewValue);
                (obj as DocumentPreviewControl).InvalidateControl();
            }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Re-renders at the new size so the bitmap matches the control.
            InvalidateControl();
        }

        /// <summary>
        /// Cancels any pending draw, waits for the current render to finish and then runs the background worker.
        /// </summary>
        protected void InvalidateControl()
        {
            // Cancelling first lets an in-flight helper.Render end sooner, so the wait below is
            // shorter.
            helper.CancelDrawSpread();
            eNotInRender.WaitOne();
            // WaitOne on an AutoResetEvent already resets it. This keeps it unsignaled until the
            // new worker's Render sets it.
            eNotInRender.Reset();

            var worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Render);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Invalidate);
            // RenderSize is read here on the UI thread and handed over, so Render does not read
            // the property from the worker thread.
            worker.RunWorkerAsync(RenderSize);
        }

        /// <summary>
        /// Helper routine to render the chosen page of the document into a bitmap. This can be run in the background.
        /// </summary>
        protected void Render(object sender, DoWorkEventArgs e)
        {
            try
            {
                // For example, a 200x100 control gives a target of (0,0,200,100) to helper.Render.
                Rect targetRect = new Rect(new Point(0, 0), (Size)e.Argument);

                // A zero size, as before layout, produces no result, so the old bitmap stays.
                if (targetRect.Width == 0 || targetRect.Height == 0)
                {
                    return;
                }

                if (helper == null)
                {
                    return;
                }

                RasterBitmap renderResult = helper.Render(targetRect);
                if (renderResult != null)
                {
                    // Freezing lets the bitmap made on the worker thread be used by Invalidate and
                    // OnRender on the UI thread.
                    renderResult.Freeze();
                    e.Result = renderResult;
                }
            }
            finally
            {
                // Runs on early returns and exceptions too. Without it the next InvalidateControl
                // would wait forever.
                eNotInRender.Set();
            }
        }

        protected void Invalidate(object sender, RunWorkerCompletedEventArgs e)
        {
            // Code in here will run on the main thread
            if (e.Error != null || e.Cancelled)
            {
                // On an error or cancellation the previously shown bitmap is kept. The same
                // happens when Render left no result.
                return;
            }

            if (e.Result != null)
            {
                m_bitmap = (RasterBitmap)e.Result;
                InvalidateVisual();
            }
        }

        /// <summary>
        /// Renders the bitmap into the space that is available within the overall control, based on the state of
        /// the bitmap.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect renderSize = new Rect(0, 0, RenderSize.Width, RenderSize.Height);

            if (m_bitmap != null)
            {
                Rect bitmapSize = new Rect(0, 0, m_bitmap.Width, m_bitmap.Height);
                // The drawing rectangle comes from helper.FitRect, given the control's area and
                // the bitmap's pixel size.
                Rect imageRect = helper.FitRect(renderSize, bitmapSize);
                drawingContext.DrawImage(m_bitmap, imageRect);
            }
        }

        /// <summary>
        /// Written only in Invalidate on the UI thread and read in OnRender. It stays null until
        /// the first successful render.
        /// </summary>
        private RasterBitmap m_bitmap;
        #endregion // Private Methods
    }
}
