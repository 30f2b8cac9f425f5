/*
 * Holds the timing settings for list animations as WPF dependency properties, so they can be set
 * from XAML, styles or bindings. A general duration and easing function carry built-in defaults,
 * while the thumb-scrolling pair starts as null, and the two getter methods fall back to the
 * general values whenever no thumb-scrolling override is set.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Velmelia.Windows.UI.Controls.ListBox.Animation
{
    public class AnimationProperties : DependencyObject
    {
        /// <summary>
        /// Defaults to 750 ms and is the fallback duration for thumb scrolling while
        /// ThumbScrollingDuration is null.
        /// </summary>
        public static DependencyProperty DefaultDurationProperty =
            DependencyProperty.Register("DefaultDuration", typeof(TimeSpan), typeof(AnimationProperties),
            new PropertyMetadata(new TimeSpan(0, 0, 0, 0, 750) /* 0.75 seconds */));

        public TimeSpan DefaultDuration
        {
            get { return (TimeSpan)GetValue(DefaultDurationProperty); }
            set { SetValue(DefaultDurationProperty, value); }
        }

        /// <summary>
        /// The default is a PowerEase with Power 3 in EaseOut mode, so motion starts fast and slows
        /// toward the end; it is also the thumb-scrolling fallback.
        /// </summary>
        public static DependencyProperty DefaultEasingFunctionProperty =
            DependencyProperty.Register("DefaultEasingFunction", typeof(EasingFunctionBase), typeof(AnimationProperties),
            new PropertyMetadata(new PowerEase
            {
                Power = 3d,
                EasingMode = EasingMode.EaseOut
            }));

        public EasingFunctionBase DefaultEasingFunction
        {
            get { return (EasingFunctionBase)GetValue(DefaultEasingFunctionProperty); }
            set { SetValue(DefaultEasingFunctionProperty, value); }
        }

        /// <summary>
        /// The null cast selects the PropertyMetadata overload that takes a change callback, so no
        /// default value is given and the property starts as null, meaning no override.
        /// </summary>
        public static DependencyProperty ThumbScrollingDurationProperty =
            DependencyProperty.Register("ThumbScrollingDuration", typeof(TimeSpan?), typeof(AnimationProperties),
            new PropertyMetadata(null as PropertyChangedCallback));

        public TimeSpan? ThumbScrollingDuration
        {
            get { return (TimeSpan?)GetValue(ThumbScrollingDurationProperty); }
            set { SetValue(ThumbScrollingDurationProperty, value); }
        }

        /// <summary>
        /// Starts as null in the same way, and null means the general easing function applies.
        /// </summary>
        public static DependencyProperty ThumbScrollingEasingFunctionProperty =
            DependencyProperty.Register("ThumbScrollingEasingFunction", typeof(EasingFunctionBase), typeof(AnimationProperties),
            new PropertyMetadata(null as PropertyChangedCallback));

        public EasingFunctionBase ThumbScrollingEasingFunction
        {
            get { return (EasingFunctionBase)GetValue(ThumbScrollingEasingFunctionProperty); }
            set { SetValue(ThumbScrollingEasingFunctionProperty, value); }
        }

        /// <summary>
        /// Returns whole milliseconds with any fraction truncated: an override of 1.2345 s gives
        /// 1234, and with no override the 750 ms default gives 750.
        /// </summary>
        public int GetThumbScrollingDuration()
        {
            if (ThumbScrollingDuration.HasValue)
            {
                return (int)ThumbScrollingDuration.Value.TotalMilliseconds;
            }
            return (int)DefaultDuration.TotalMilliseconds;
        }

        public EasingFunctionBase GetThumbScrollingEasingFunction()
        {
            if (ThumbScrollingEasingFunction != null)
            {
                return ThumbScrollingEasingFunction;
            }
            return DefaultEasingFunction;
        }
    }
}
