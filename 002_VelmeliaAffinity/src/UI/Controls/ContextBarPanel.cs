using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Controls
{
	public class ContextBarPanel : Panel
	{
		#region Public Properties

		public Thickness Padding
		{
			get { return (Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}

		private ContextBar ContextBar
		{
			get { return (ContextBar)(this.FindVisualAncestorOfType<ContextBar>()); }
		}

		#endregion

		public static readonly DependencyProperty PaddingProperty = Control.PaddingProperty.AddOwner(typeof(ContextBarPanel));

		#region Arrange/Measure
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			Point currentPoint = new Point(0.0, 0.0);
			foreach (object obj in this.Children)
			{
				if (obj is UIElement)
				{
					UIElement element = (UIElement)obj;
					Rect finalRect = new Rect(currentPoint, element.DesiredSize);
					finalRect.X += Padding.Left;
					VerticalAlignment vAlign = (VerticalAlignment)GetValue(Control.VerticalContentAlignmentProperty);
					if (vAlign == VerticalAlignment.Center)
					{
						finalRect.Offset(0.0, (arrangeSize.Height - element.DesiredSize.Height) * 0.5);
					}
					else if (vAlign == VerticalAlignment.Bottom)
					{
						finalRect.Offset(0.0, arrangeSize.Height - element.DesiredSize.Height);
					}
					else if (vAlign == VerticalAlignment.Stretch)
					{
						finalRect.Height = arrangeSize.Height;
					}

					finalRect.Width += Padding.Right;
					finalRect.Height += Padding.Bottom;
					element.Arrange(finalRect);

					currentPoint.X = finalRect.Right;
				}
			}

			return arrangeSize;
		}

		/// <summary>
		/// When overridden in a derived class, returns <see cref="T:System.Windows.Size" /> that represents the size that is required to arrange child content.
		/// </summary>
		/// <param name="constraint">The size that is available to child elements.</param>
		/// <returns>
		/// Returns <see cref="T:System.Windows.Size" /> that represents a size that is the smallest size that can contain the actual size of content elements.
		/// </returns>
		protected override Size MeasureOverride(Size constraint)
		{
			// Measuring rebuilds the overflow list, so any open popup is closed first rather than
			// showing stale items.
			this.ContextBar.ClosePopup(false);

			double stackHeight = 0;
			double stackWidth = 0;
			bool flag = false;

			UIElementCollection children = this.Children;
			List<ContextBarItem> overflowList = new List<ContextBarItem>();

			ContextBarWrapper lastLabel = null;
			foreach (UIElement el in children)
			{
				// Reset to visible each pass, since a wider constraint may bring back items
				// collapsed by an earlier measure.
				el.Visibility = Visibility.Visible;
				el.Measure(constraint);

				bool isLabel = (el as FrameworkElement).DataContext is LabelContextBarItem;

				if (isLabel && lastLabel == null)
				{
					lastLabel = new ContextBarWrapper(el, null);
				}

				if (!flag)
				{
					// Each child is charged its width plus left and right padding; the first child
					// past the constraint and every later one go to overflow.
					stackWidth += el.DesiredSize.Width + Padding.Left + Padding.Right;
					stackHeight = Math.Max(stackHeight, el.DesiredSize.Height);
					if (stackWidth > constraint.Width)
					{
						flag = true;
					}
				}

				if (flag)
				{
					// Separators never move into the overflow list; they are just hidden.
					if ((el as FrameworkElement).DataContext is SeparatorContextBarItem)
					{
						el.Visibility = Visibility.Collapsed;
					}
					else
					{
						// A label and an item should move together when the width 
						// is too small to display both of them
						if (lastLabel != null)
						{
							// A pending label is paired with the next overflowing item and both go
							// to the popup as one wrapper; consecutive labels are hidden.
							if (!isLabel)
							{
								lastLabel.Item1.Visibility = Visibility.Collapsed;
								lastLabel.Item2 = el;
								overflowList.Add(lastLabel);
								lastLabel = null;
							}
							else
							{
								el.Visibility = Visibility.Collapsed;
							}
						}
						else
						{
							lastLabel = new ContextBarWrapper(null, el);
							el.Visibility = Visibility.Collapsed;
							overflowList.Add(lastLabel);
							lastLabel = null;
						}
					}
				}
				else
				{
					// Reset the label last seen because this label has enough 
					// space to display itself
					if (lastLabel != null && !isLabel)
					{
						lastLabel = null;
					}
				}
			}

			this.ContextBar.SetCurrentValue(ContextBar.HasOverflowItemsProperty, overflowList.Count > 0);
			this.ContextBar.OverflowItems = overflowList;

			// The full constraint width is requested; with an infinite width constraint the
			// stacked width is requested instead.
			return new Size(double.IsInfinity(constraint.Width) ? stackWidth : constraint.Width, stackHeight);
		}

		#endregion
	}
}
