/*
 * Adorns a dock group target within the pinning UI and exposes DockSiteType, IsFirst and IsLast as
 * dependency properties that its style can bind to. Each content update copies DockSiteType from
 * the adorned PinningDockTarget. IsFirst and IsLast are only stored here and must be set by
 * whoever creates the adorner.
 */
using Velmelia.Windows;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;

namespace Velmelia.Affinity.UI.Pinning
{
	public class PinningDockGroupAdorner : PinningDockAdorner
	{
		public static readonly DependencyProperty DockSiteTypeProperty = DependencyProperty.Register(nameof(DockSiteType), typeof(DockSiteType), typeof(PinningDockGroupAdorner), new PropertyMetadata(default(DockSiteType)));

		public static readonly DependencyProperty IsFirstProperty = DependencyProperty.Register(nameof(IsFirst), typeof(bool), typeof(PinningDockGroupAdorner), new FrameworkPropertyMetadata(false));

		public static readonly DependencyProperty IsLastProperty = DependencyProperty.Register(nameof(IsLast), typeof(bool), typeof(PinningDockGroupAdorner), new FrameworkPropertyMetadata(false));
		public DockSiteType DockSiteType
		{
			get
			{
				return (DockSiteType)GetValue(DockSiteTypeProperty);
			}
			set
			{
				SetValue(DockSiteTypeProperty, value);
			}
		}

		public bool IsFirst
		{
			get
			{
				return (bool)GetValue(IsFirstProperty);
			}
			set
			{
				SetValue(IsFirstProperty, value);
			}
		}
		public bool IsLast
		{
			get
			{
				return (bool)GetValue(IsLastProperty);
			}
			set
			{
				SetValue(IsLastProperty, value);
			}
		}

		/// <summary>
		/// Overrides the default style key so that the theme resolves a style for this type and not
		/// for PinningDockAdorner.
		/// </summary>
		static PinningDockGroupAdorner()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PinningDockGroupAdorner), new FrameworkPropertyMetadata(typeof(PinningDockGroupAdorner)));
		}

		/// <summary>
		/// Base content is updated first. DockSiteType keeps its previous value when the adorned
		/// element is not a PinningDockTarget.
		/// </summary>
		protected override void UpdateContentCore()
		{
			base.UpdateContentCore();
			if (AdornedElement is PinningDockTarget target)
			{
				DockSiteType = target.DockSiteType;
			}
		}
	}
}
