/*
 * Click button carrying a thumbnail size dependency property that defaults to Small, so XAML
 * bindings, styles and templates can read or set it.
 */
using Velmelia.Windows.UI.Controls;
using System.Windows;

namespace Velmelia.Affinity.UI.Controls
{
    public class ThumbnailButton : ClickButton
    {
        public static DependencyProperty ThumbnailSizeProperty = DependencyProperty.Register(nameof(ThumbnailSize), typeof(ThumbnailSizeType), typeof(ThumbnailButton), new FrameworkPropertyMetadata(ThumbnailSizeType.Small));

        public ThumbnailSizeType ThumbnailSize { get => (ThumbnailSizeType)GetValue(ThumbnailSizeProperty); set => SetValue(ThumbnailSizeProperty, value); }
    }
}
