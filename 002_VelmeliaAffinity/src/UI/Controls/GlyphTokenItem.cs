/*
 * Defines a content control for one token carrying a Guid identifier, a string key and a deletion
 * flag as bindable dependency properties. It has no behaviour of its own; its look comes from the
 * style found through the default style key set in the static constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
   public class GlyphTokenItem : ContentControl
   {
       public static readonly DependencyProperty TokenIdProperty =
           DependencyProperty.Register(nameof(TokenId), typeof(Guid), typeof(GlyphTokenItem), new UIPropertyMetadata(Guid.Empty));

       public static readonly DependencyProperty TokenKeyProperty =
           DependencyProperty.Register(nameof(TokenKey), typeof(string), typeof(GlyphTokenItem), new UIPropertyMetadata(null));

       /// <summary>
       /// Defaults to true, so a token counts as deletable unless set otherwise.
       /// </summary>
       public static readonly DependencyProperty CanDeleteProperty =
           DependencyProperty.Register(nameof(CanDelete), typeof(bool), typeof(GlyphTokenItem), new UIPropertyMetadata(true));

       static GlyphTokenItem()
       {
           // Without this override the control would keep the ContentControl style key and not
           // pick up a style defined for GlyphTokenItem.
           DefaultStyleKeyProperty.OverrideMetadata(typeof(GlyphTokenItem), new FrameworkPropertyMetadata(typeof(GlyphTokenItem)));
       }

       public Guid TokenId
       {
           get => (Guid)GetValue(TokenIdProperty);
           set => SetValue(TokenIdProperty, value);
       }

       public string TokenKey
       {
           get => (string)GetValue(TokenKeyProperty);
           set => SetValue(TokenKeyProperty, value);
       }

       public bool CanDelete
       {
           get => (bool)GetValue(CanDeleteProperty);
           set => SetValue(CanDeleteProperty, value);
       }
   }
}
