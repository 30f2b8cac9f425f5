/*
 * Adorns a single dock site in the pinning UI and exposes a highlight flag and a lookup of the
 * PinningDockTarget it adorns.
 */
using Velmelia.Windows;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;

namespace Velmelia.Affinity.UI.Pinning
{
	public class PinningDockSiteAdorner : PinningDockAdorner
	{
		public static readonly DependencyProperty IsHighlightedProperty =
			DependencyProperty.Register(nameof(IsHighlighted), typeof(bool), typeof(PinningDockSiteAdorner));

		/// <summary>
		/// Walks up to the enclosing PinningAdornerWindow and returns its adorned element. It
		/// returns null when there is no such window, no adorned element, or an element that is not
		/// a PinningDockTarget.
		/// </summary>
		public PinningDockTarget AdornedDockTarget
		{
			get
			{
				var adornerWindow = this.FindAncestor<PinningAdornerWindow>();
				if (adornerWindow == null)
				{
					return null;
				}

				if (adornerWindow.AdornedElement == null)
				{
					return null;
				}

				return adornerWindow.AdornedElement as PinningDockTarget;
			}
		}

		public bool IsHighlighted
		{
			get { return (bool)GetValue(DockSiteAdorner.IsHighlightedProperty); }
			set { SetValue(DockSiteAdorner.IsHighlightedProperty, value); }
		}

		/// <summary>
		/// Overrides the default style key so that the theme resolves a style for this type.
		/// </summary>
		static PinningDockSiteAdorner()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PinningDockSiteAdorner), new FrameworkPropertyMetadata(typeof(PinningDockSiteAdorner)));
		}
	}
}
