/*
 * Code-behind for a bordered scope page, plus a binding converter. The page creates a
 * ScopePageDataSource as DataContext when it becomes visible and disposes and clears it when
 * hidden, so the source exists only while the page is shown. The converter maps a numeric scope
 * index to an overlay image from the application's image service.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class ScopePage : Border
    {
        public ScopePage()
        {
            InitializeComponent();
            IsVisibleChanged += Page_IsVisibleChanged;
        }

        private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                // Each show builds a new instance, because the previous one was disposed on the
                // last hide.
                DataSource = new ScopePageDataSource();
            }
            else
            {
                // Releases the source before dropping the reference; the next show creates a fresh
                // one.
                DataSource.Dispose();
                DataSource = null;
            }
        }

        private ScopePageDataSource DataSource
        {
            get => (ScopePageDataSource)DataContext;
            set => DataContext = value;
        }
    }

    public class WaveformIndexToOverlayImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IImageService imageService = Application.Current.GetService<IImageService>();
            // The bound value can be any type System.Convert.ToInt32 accepts. Indexes 0 to 2 share
            // one overlay and 4 has its own, while 3 or any other index returns null.
            int scopeType = System.Convert.ToInt32(value);
            switch (scopeType)
            {
                case 0:
                case 1:
                case 2:
                    return imageService.GetImage("DevelopPages.xcassets/rgbparade_overlay");
                case 4:
                    return imageService.GetImage("DevelopPages.xcassets/vectorscope_overlay");
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; a two-way binding that writes back throws.
            throw new NotSupportedException();
        }
    }
}
