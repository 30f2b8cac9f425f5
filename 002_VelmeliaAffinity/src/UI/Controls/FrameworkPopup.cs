using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using Velmelia.Windows.UI;
using System.Linq;

namespace Velmelia.Affinity.UI.Controls
{
	#region Routed event integration

	// PopupDragRoutedEventHandler is a delegate that supports passing along information about a
	// PopupDrag on FrameworkPopup up the visual tree
	internal delegate void PopupDragRoutedEventHandler(object sender, PopupDragEventArgs e);

	/// <summary>
	/// Carries the drag distance, which OnPopupDrag adds to the popup's offsets.
	/// </summary>
	internal class PopupDragEventArgs : RoutedEventArgs
	{
		public PopupDragEventArgs(double horizontalDelta, double verticalDelta)
			: base(FrameworkPopup.PopupDragEvent)
		{
			HorizontalDelta = horizontalDelta;
			VerticalDelta = verticalDelta;
		}

		public double HorizontalDelta { get; }
		public double VerticalDelta { get; }
	}

	#endregion

	/// <summary>
	/// A popup surface that adds behaviour for showing custom framework content for interaction
	/// </summary>
	public class FrameworkPopup : Popup, IKeyboardFocusClient
	{
		public static readonly RoutedEvent PopupActivatedEvent = EventManager.RegisterRoutedEvent("PopupActivated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FrameworkPopup));
		public static readonly RoutedEvent PopupDeactivatedEvent = EventManager.RegisterRoutedEvent("PopupDeactivated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FrameworkPopup));

		/// <summary>
		/// Shared by all instances. Each popup is pushed when it opens, so entries above a popup
		/// were opened while it was open. Closing a popup closes everything above it.
		/// </summary>
		private static System.Collections.Generic.Stack<FrameworkPopup> PopupStack = new System.Collections.Generic.Stack<FrameworkPopup>();

		public static readonly DependencyProperty ShowArrowProperty =
			DependencyProperty.Register("ShowArrow", typeof(bool), typeof(FrameworkPopup), new PropertyMetadata(true));

		public bool ShowArrow
		{
			get { return (bool)GetValue(ShowArrowProperty); }
			set { SetValue(ShowArrowProperty, value); }
		}

		/// <summary>
		/// Value for Content Property
		/// </summary>
		public static readonly DependencyProperty ContentProperty =
			ContentPresenter.ContentProperty.AddOwner(typeof(FrameworkPopup), new PropertyMetadata(OnContentChanged));

		/// <summary>
		/// Gets or sets the Content property.
		/// </summary>
		public object Content
		{
			get { return GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}

		public static readonly DependencyProperty PrimaryAxisAlignmentProperty =
			DependencyProperty.Register("PrimaryAxisAlignment", typeof(PopupPrimaryAxis), typeof(FrameworkPopup), new PropertyMetadata(PopupPrimaryAxis.Horizontal));

		public PopupPrimaryAxis PrimaryAxisAlignment
		{
			get { return (PopupPrimaryAxis)GetValue(PrimaryAxisAlignmentProperty); }
			set { SetValue(PrimaryAxisAlignmentProperty, value); }
		}

		static FrameworkPopup()
		{
			// StaysOpen defaults to false so that outside clicks and lost capture close the popup.
			// IsOpen gets a hook that unwinds the stack.
			Popup.StaysOpenProperty.OverrideMetadata(typeof(FrameworkPopup), new FrameworkPropertyMetadata(false));
			Popup.IsOpenProperty.OverrideMetadata(typeof(FrameworkPopup), new FrameworkPropertyMetadata(false, OnOpenChanged));
		}

		public FrameworkPopup()
		{
			AllowsTransparency = true;
			RenderOptions.SetClearTypeHint(this, ClearTypeHint.Enabled);

			// Offers a spot to the right of the target, centred vertically, then a fallback to the
			// left. For a 100 by 40 popup beside a 20 by 20 target these are (20, -10) and (-100,
			// -10).
			CustomPopupPlacementCallback = PopupPlacementCallback;

			// Handle the keyboard command to close the popup.
			CommandBindings.Add(new CommandBinding(ClosePopup, ClosePopupExecuted));

			// Register for drag events
			this.AddHandler(PopupDragEvent, new PopupDragRoutedEventHandler(OnPopupDrag));

			System.Windows.Input.FocusManager.SetIsFocusScope(this, true);
		}

		private CustomPopupPlacement[] PopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
		{
			CustomPopupPlacement[] placements = new CustomPopupPlacement[]
			{
				new CustomPopupPlacement(new Point(targetSize.Width , (targetSize.Height / 2) - (popupSize.Height / 2)), PopupPrimaryAxis.Horizontal),
				new CustomPopupPlacement(new Point(0 - popupSize.Width , (targetSize.Height / 2) - (popupSize.Height / 2)), PopupPrimaryAxis.Vertical)
			};
			return placements;
		}

		private static void OnContentChanged(DependencyObject dO, DependencyPropertyChangedEventArgs e)
		{
			FrameworkPopup popup = (FrameworkPopup)dO;
			// Each content change wraps the value in a new FrameworkPopupContent and replaces
			// Child.
			FrameworkPopupContent popupContent = new FrameworkPopupContent();
			popupContent.Content = e.NewValue;
			popup.Child = popupContent;

			// Handle persistent tools when rotating the canvas.
			popup.LayoutUpdated += popupContent._parentPopup_LayoutUpdated;
		}

		private static void OnOpenChanged(DependencyObject dO, DependencyPropertyChangedEventArgs e)
		{
			FrameworkPopup popup = (FrameworkPopup)dO;
			if (!popup.IsOpen)
			{
				if (PopupStack.Contains(popup))
				{
					// close any popups that were opened by the popup being closed
					while (PopupStack.Count > 0)
					{
						FrameworkPopup topPopup = PopupStack.Peek();
						if (topPopup == popup)
						{
							PopupStack.Pop();
							break;
						}
						else
						{
							if (topPopup.IsOpen)
							{
								topPopup.IsOpen = false;
							}
							else
							{
								PopupStack.Pop();
							}
						}
					}

					// then notify that the popup was deactivated
					popup.RaiseEvent(new RoutedEventArgs(PopupDeactivatedEvent, popup));
				}
			}
		}

		public virtual bool HandlesKey(Key key)
		{
			return key == Key.Escape ||
				key == Key.Tab ||
				key == Key.Up ||
				key == Key.Down ||
				key == Key.Left ||
				key == Key.Right ||
				key == Key.Back ||
				key == Key.Delete;
		}

		protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
		{
			// Check whether the click was outside our hosted popup via a cast to a visual
			if (e.OriginalSource is Visual && Child.IsDescendantOf(e.OriginalSource as Visual))
			{
				if (Child.InputHitTest(e.GetPosition(Child)) == null)
				{
					if (StaysOpen == false)
					{
						IsOpen = false;
						ReleaseChildMouseCapture();
						e.Handled = true;
					}
				}
			}
			base.OnPreviewMouseDown(e);
		}

		private bool open = false;
		private void DoClose()
		{
			if (open)
			{
				open = false;
			}
		}

		protected override void OnOpened(EventArgs e)
		{
			this.RaiseEvent(new RoutedEventArgs(PopupActivatedEvent, this));

			// clear the keyboard focus first to ensure that SetFocus will work while the popup is open
			// this is necessary because focusable content can be left focused when the document window
			// is deactivated.
			Velmelia.Windows.FocusManager.ReturnFocus(null);

			// give the popup focus and capture the mouse so we get subsequent mouse events
			Child.Focusable = true;
			Child.Focus();
			if (Child != null)
			{
				Mouse.Capture(Child, CaptureMode.SubTree);
			}
			// Pushed before base raises Opened, so Opened handlers already see this popup on the
			// stack.
			PopupStack.Push(this);
			base.OnOpened(e);

			(Child as FrameworkPopupContent).Invalidate(true);
			open = true;
		}

		protected override void OnLostMouseCapture(MouseEventArgs e)
		{
			// Capture changes made by ReleaseChildMouseCapture are ignored so that closing does
			// not re-enter here.
			if (!releasingCapture)
			{
				if (Mouse.Captured != Child)
				{
					if (e.OriginalSource == Child)
					{
						if (IsOpen)
						{
							if (Mouse.Captured != null)
							{
								// somebody will try to capture the mouse after this root decides on how to handle things so wait and
								// grab that capture so we don't close the popup if they take it.
								Mouse.Captured.LostMouseCapture += Captured_LostMouseCapture;
							}
						}
					}
					else if (Mouse.Captured == null || IsDescendentOfPopup(Mouse.Captured as DependencyObject))
					{
						// Capture moved within the popup. The popup retakes it when nothing else
						// holds it.
						if (IsOpen && Mouse.Captured == null && StaysOpen == false)
						{
							Mouse.Capture(Child, CaptureMode.SubTree);
						}
					}
					else
					{
						// Capture moved outside the popup, so it closes.
						IsOpen = false;
					}
				}
			}
			base.OnLostMouseCapture(e);
		}

		protected override void OnClosed(EventArgs e)
		{
			ReleaseChildMouseCapture();

			DoClose();
			base.OnClosed(e);
		}

		/// <summary>
		/// Re-subscribes to each new capture holder while the popup is open and the element losing
		/// capture sits inside this popup. This way the watch follows capture between the popup's
		/// own elements.
		/// </summary>
		private void Captured_LostMouseCapture(object sender, MouseEventArgs e)
		{
			IInputElement element = (IInputElement)sender;
			element.LostMouseCapture -= Captured_LostMouseCapture;
			if (IsOpen && Mouse.Captured != null)
			{
				bool descendantOfSamePopup = sender == null;

				if (sender is DependencyObject)
				{
					FrameworkPopup parentPopup = (sender as DependencyObject).FindVisualAncestorOfType<FrameworkPopup>();
					descendantOfSamePopup = (parentPopup == this);
				}

				if (descendantOfSamePopup)
				{
					Mouse.Captured.LostMouseCapture += Captured_LostMouseCapture;
				}
			}
		}

		private bool IsDescendentOfPopup(DependencyObject currentObject)
		{
			while (currentObject != null)
			{
				if (currentObject == this || currentObject == Child)
					return true;

				// Walks visual or logical parents so that content in the popup's separate visual
				// tree still counts.
				currentObject = currentObject.GetVisualOrLogicalParent();
			}

			return false;
		}

		bool releasingCapture = false;
		private void ReleaseChildMouseCapture()
		{
			if (Mouse.Captured == Child)
			{
				releasingCapture = true;
				Mouse.Capture(null);
				releasingCapture = false;
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// Only a bare Escape closes the popup; Escape with modifiers is left to other
			// handlers.
			if (e.Key == Key.Escape && Keyboard.Modifiers == ModifierKeys.None)
			{
				this.IsOpen = false;
			}
		}

		public static RoutedUICommand ClosePopup = new RoutedUICommand("Close Popup", "ClosePopup", typeof(FrameworkPopup));

		private void ClosePopupExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			this.IsOpen = false;
		}

		public static readonly RoutedEvent PopupDragEvent =
			EventManager.RegisterRoutedEvent("PopupDrag", RoutingStrategy.Bubble, typeof(PopupDragRoutedEventHandler), typeof(FrameworkPopup));

		private event PopupDragRoutedEventHandler PopupDrag
		{
			add { AddHandler(PopupDragEvent, value); }
			remove { RemoveHandler(PopupDragEvent, value); }
		}


		/// <summary>
		/// Deltas accumulate, so each drag event moves the popup from where it currently sits.
		/// </summary>
		private void OnPopupDrag(object sender, PopupDragEventArgs eventArgs)
		{
			this.HorizontalOffset += eventArgs.HorizontalDelta;
			this.VerticalOffset += eventArgs.VerticalDelta;
		}
	}
}
