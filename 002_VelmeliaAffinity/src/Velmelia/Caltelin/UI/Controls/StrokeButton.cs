/*
 * A WPF toggle button that holds stroke settings (source, width, line type, corner radius and a
 * line-style flag) as dependency properties, so styles, templates and bindings can set and read
 * them. Stroke, width and line type are registered with AffectsMeasure, so changing any of them
 * invalidates layout; the other two carry only default values.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Caltelin.UI.Controls {
    public class StrokeButton : ToggleButton {


        #region Dependency Properties
        /// <summary>
        /// Defaults to null; AffectsMeasure makes each change queue a new measure pass.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(nameof(Stroke), typeof(StrokeSource), typeof(StrokeButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// WPF bindings and XAML can set the value through SetValue directly and skip this wrapper,
        /// so logic added here would not always run.
        /// </summary>
        public StrokeSource Stroke {
            get { return (StrokeSource)this.GetValue(StrokeProperty); }
            set { this.SetValue(StrokeProperty, value); }
        }


        /// <summary>
        /// Defaults to null and, like Stroke, re-measures the button on change.
        /// </summary>
        public static readonly DependencyProperty StrokeWidthProperty = DependencyProperty.Register(nameof(StrokeWidth), typeof(UnitValue), typeof(StrokeButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public UnitValue StrokeWidth {
            get { return (UnitValue)this.GetValue(StrokeWidthProperty); }
            set { this.SetValue(StrokeWidthProperty, value); }
        }


        /// <summary>
        /// Defaults to LineType.Solid, so an unset button reports a solid line.
        /// </summary>
        public static readonly DependencyProperty StrokeTypeProperty = DependencyProperty.Register(nameof(StrokeType), typeof(LineType), typeof(StrokeButton), new FrameworkPropertyMetadata(LineType.Solid, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public LineType StrokeType {
            get { return (LineType)this.GetValue(StrokeTypeProperty); }
            set { this.SetValue(StrokeTypeProperty, value); }
        }


        /// <summary>
        /// Defaults to a uniform radius of 1 on all four corners; with no layout flag, changing it
        /// does not invalidate measure.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(StrokeButton), new FrameworkPropertyMetadata(new CornerRadius(1)));

        public CornerRadius CornerRadius {
            get { return (CornerRadius)this.GetValue(CornerRadiusProperty); }
            set { this.SetValue(CornerRadiusProperty, value); }
        }


        /// <summary>
        /// Defaults to true and has no layout flags.
        /// </summary>
        public static readonly DependencyProperty IsLineStyleSetProperty = DependencyProperty.Register(nameof(IsLineStyleSet), typeof(bool), typeof(StrokeButton), new FrameworkPropertyMetadata(true));

        public bool IsLineStyleSet {
            get { return (bool)this.GetValue(IsLineStyleSetProperty); }
            set { this.SetValue(IsLineStyleSetProperty, value); }
        }
        #endregion
    }
}
