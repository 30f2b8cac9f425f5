/*
 * Icon view for the library list that carries an item container style, an item template and a
 * fixed item width and height. Each property reuses the matching ItemsControl or WrapPanel
 * dependency property through AddOwner, so it keeps that property's identifier and default
 * metadata. DefaultStyleKey makes the theme style keyed by this type apply to the view.
 */
namespace Velmelia.Affinity.UI.Controls
{
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    /// <summary>
    /// Represents IconView
    ///</summary>
    /// <QualityBand>Experimental</QualityBand>
    public class LibraryIconView : ViewBase
    {

        /// <summary>
        /// AddOwner registers the existing identifier, so setters written for
        /// ItemsControl.ItemContainerStyleProperty also match this property.
        /// </summary>
        public static readonly DependencyProperty ItemContainerStyleProperty = ItemsControl.ItemContainerStyleProperty.AddOwner(typeof(LibraryIconView));
        public static readonly DependencyProperty ItemTemplateProperty = ItemsControl.ItemTemplateProperty.AddOwner(typeof(LibraryIconView));
        /// <summary>
        /// Inherits WrapPanel's default of NaN, under which items keep their own width.
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty = WrapPanel.ItemWidthProperty.AddOwner(typeof(LibraryIconView));
        public static readonly DependencyProperty ItemHeightProperty = WrapPanel.ItemHeightProperty.AddOwner(typeof(LibraryIconView));

 
        public Style ItemContainerStyle
        {
            get { return (Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }

        public double ItemHeight
        {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }
 
        protected override object DefaultStyleKey
        {
            get
            {
                // The type itself is the key used to find the default style.
                return typeof(LibraryIconView);
            }
        } 
    }
}
