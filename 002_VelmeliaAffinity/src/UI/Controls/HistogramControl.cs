/*
 * Shows a document's histogram as a raster bitmap cell and rebuilds that bitmap whenever the
 * document or any display setting changes, or the interop service reports a new histogram. Every
 * dependency property callback leads to UpdateSource, which builds a new HistogramRasterBitmap
 * from the current property values and assigns it to Source. A null Document clears Source
 * instead. While the control is loaded it listens for two notifications, one for the document's
 * own histogram and one for the histogram behind it, and UseBehind decides which of the two
 * triggers a rebuild.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using System.Windows;

namespace Velmelia.Affinity.UI.Controls
{
    public class HistogramControl : RasterBitmapCell
    {
        /// <summary>
        /// Resolved once in the constructor from the current application, so the control needs a
        /// running Application that can supply this service; the load and unload handlers and
        /// UpdateSource's triggers all share this instance.
        /// </summary>
        private readonly InteropService interopService;

        public HistogramControl()
        {
            interopService = Application.Current.GetService<InteropService>();
            // Handlers are added to an application-wide service while the control is loaded and
            // removed when it unloads, so the service does not keep closed controls alive.
            Loaded += HistogramControl_Loaded;
            Unloaded += HistogramControl_Unloaded;
        }

        private void HistogramControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps one subscription per handler even if Loaded is raised
            // again without an Unloaded in between, such as when the control is moved to a new
            // parent; for ordinary events, removing a handler that is not attached does nothing.
            interopService.DocumentHistogramChangedNotification -= InteropService_DocumentHistogramChangedNotification;
            interopService.DocumentBehindHistogramChangedNotification -= InteropService_DocumentBehindHistogramChangedNotification;
            interopService.DocumentHistogramChangedNotification += InteropService_DocumentHistogramChangedNotification;
            interopService.DocumentBehindHistogramChangedNotification += InteropService_DocumentBehindHistogramChangedNotification;
            // Notifications raised while the control was unloaded were not seen, so the bitmap is
            // rebuilt on every load.
            UpdateSource();
        }

        private void HistogramControl_Unloaded(object sender, RoutedEventArgs e)
        {
            interopService.DocumentHistogramChangedNotification -= InteropService_DocumentHistogramChangedNotification;
            interopService.DocumentBehindHistogramChangedNotification -= InteropService_DocumentBehindHistogramChangedNotification;
        }

        public float BlackLevel
        {
            get => (float)GetValue(BlackLevelProperty);
            set => SetValue(BlackLevelProperty, value);
        }

        /// <summary>
        /// Passed unchanged to the bitmap as a bit mask; the default of 31 sets the low five bits.
        /// </summary>
        public int ChannelMask
        {
            get => (int)GetValue(ChannelMaskProperty);
            set => SetValue(ChannelMaskProperty, value);
        }

        public Document? Document
        {
			// When the stored value is null, the cast also yields null, and UpdateSource then
			// clears the picture.
			get => (Document)GetValue(DocumentProperty);
			set => SetValue(DocumentProperty, value);
		}

        public bool ShowAlpha
        {
            get => (bool)GetValue(ShowAlphaProperty);
            set => SetValue(ShowAlphaProperty, value);
        }

        public bool ShowLevels
        {
            get => (bool)GetValue(ShowLevelsProperty);
            set => SetValue(ShowLevelsProperty, value);
        }

        public bool UseBehind
        {
            get => (bool)GetValue(UseBehindProperty);
            set => SetValue(UseBehindProperty, value);
        }

        public bool UseColours
        {
            get => (bool)GetValue(UseColoursProperty);
            set => SetValue(UseColoursProperty, value);
        }

        public float WhiteLevel
        {
            get => (float)GetValue(WhiteLevelProperty);
            set => SetValue(WhiteLevelProperty, value);
        }

        public System.Windows.Media.Color Foreground
        {
            get => (System.Windows.Media.Color)GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }

        /// <summary>
        /// Every property except Document registers the same callback, so changing any setting
        /// replaces the whole bitmap. Black and white levels default to 0 and 1.
        /// </summary>
        public static readonly DependencyProperty BlackLevelProperty =
            DependencyProperty.Register(nameof(BlackLevel), typeof(float), typeof(HistogramControl),
            new FrameworkPropertyMetadata(0.0f, OnPropertyChanged));

        public static readonly DependencyProperty ChannelMaskProperty =
            DependencyProperty.Register(nameof(ChannelMask), typeof(int), typeof(HistogramControl),
            new FrameworkPropertyMetadata(31, OnPropertyChanged));

        public static readonly DependencyProperty DocumentProperty =
            DependencyProperty.Register(nameof(Document), typeof(Document), typeof(HistogramControl),
            new FrameworkPropertyMetadata(null, OnDocumentChanged));

        public static readonly DependencyProperty ShowAlphaProperty =
            DependencyProperty.Register(nameof(ShowAlpha), typeof(bool), typeof(HistogramControl),
            new FrameworkPropertyMetadata(true, OnPropertyChanged));

        public static readonly DependencyProperty ShowLevelsProperty =
            DependencyProperty.Register(nameof(ShowLevels), typeof(bool), typeof(HistogramControl),
            new FrameworkPropertyMetadata(false, OnPropertyChanged));

        public static readonly DependencyProperty UseBehindProperty =
            DependencyProperty.Register(nameof(UseBehind), typeof(bool), typeof(HistogramControl),
            new FrameworkPropertyMetadata(false, OnPropertyChanged));

        public static readonly DependencyProperty UseColoursProperty =
            DependencyProperty.Register(nameof(UseColours), typeof(bool), typeof(HistogramControl),
            new FrameworkPropertyMetadata(true, OnPropertyChanged));

        public static readonly DependencyProperty WhiteLevelProperty =
            DependencyProperty.Register(nameof(WhiteLevel), typeof(float), typeof(HistogramControl),
            new FrameworkPropertyMetadata(1.0f, OnPropertyChanged));

        public static readonly DependencyProperty ForegroundProperty =
            DependencyProperty.Register(nameof(Foreground), typeof(System.Windows.Media.Color), typeof(HistogramControl),
            new FrameworkPropertyMetadata(System.Windows.Media.Colors.White, OnPropertyChanged));

        /// <summary>
        /// WPF calls this static callback with the owning instance as d, and the call is forwarded
        /// to that instance.
        /// </summary>
        private static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HistogramControl)d).OnDocumentChanged();
        }

        private void OnDocumentChanged()
        {
            UpdateSource();
        }

        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HistogramControl)d).OnPropertyChanged();
        }

        private void OnPropertyChanged()
        {
            UpdateSource();
        }

        private void InteropService_DocumentHistogramChangedNotification(object sender, DocumentHistogramChangedNotificationEventArgs args)
        {
            // A rebuild happens only for the document this control shows, and only when it
            // displays the front histogram. The notification is marked handled only when this
            // control has acted on it.
            if (args.Document == Document && !UseBehind)
            {
                UpdateSource();
                args.Handled = true;
            }
        }

        private void InteropService_DocumentBehindHistogramChangedNotification(object sender, DocumentBehindHistogramChangedNotificationEventArgs args)
        {
            // This is the mirror of the front-histogram handler: the same document check applies,
            // but it acts only when UseBehind is true.
            if (args.Document == Document && UseBehind)
            {
                UpdateSource();
                args.Handled = true;
            }
        }

        private void UpdateSource()
        {
            if (Document == null)
            {
                Source = null;
            }
            else
            {
                // Only Foreground's red channel is read here. With the default White (R=255) the
                // flag is false; with Black (R=0) it is true. Each call creates a new bitmap
                // rather than changing the one already in Source.
                HistogramRasterBitmap source = new HistogramRasterBitmap(Document, UseBehind, Foreground.R < 128);

                source.BlackLevel = BlackLevel;
                source.ChannelMask = ChannelMask;
                source.ShowAlpha = ShowAlpha;
                source.ShowLevels = ShowLevels;
                source.UseColours = UseColours;
                source.WhiteLevel = WhiteLevel;

                // Source is assigned last, so the cell only ever receives a bitmap whose settings
                // are all in place.
                Source = source;
            }
        }
    }
}
