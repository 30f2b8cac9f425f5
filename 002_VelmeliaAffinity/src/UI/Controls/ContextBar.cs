/*
 * Items control with an overflow popup that opens and closes through IsOverflowOpen, driven by
 * keyboard shortcuts and ClosePopup. If the popup is asked to open before the control is loaded,
 * the request is coerced to false and retried after Loaded. The template supplies the overflow
 * button and a popup placed centred below or above the bar. ContextBarPanel measures the items and
 * writes HasOverflowItems and OverflowItems back onto this control.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Controls
{
	public class ContextBar : ItemsControl, Velmelia.Affinity.UI.IKeyboardFocusClient
	{
		#region Constructors

		static ContextBar()
		{
			// Binds two-way by default, so a bound source sees the popup closed by keys or
			// ClosePopup.
			IsOverflowOpenProperty = DependencyProperty.Register("IsOverflowOpen", typeof(bool), typeof(ContextBar),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnOverflowOpenChanged, CoerceIsOverflowOpen));
			HasOverflowItemsProperty = DependencyProperty.Register("HasOverflowItems", typeof(bool), typeof(ContextBar),
				new FrameworkPropertyMetadata(false));
			// Read-only to outside callers: only code holding the key can write the list, as the
			// OverflowItems setter does.
			OverflowItemsPropertyKey = DependencyProperty.RegisterReadOnly("OverflowItems", typeof(IEnumerable), typeof(ContextBar),
				new FrameworkPropertyMetadata());
			OverflowItemsProperty = OverflowItemsPropertyKey.DependencyProperty;

			DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextBar), new FrameworkPropertyMetadata(typeof(ContextBar)));
		}

		public ContextBar()
		{
			// Receives KeyDown raised on this element or bubbled from its descendants, unless an
			// inner handler already marked it handled.
			Keyboard.AddKeyDownHandler(this, OnKeyDown);
		}

		#endregion

		#region Properties

		public bool HasOverflowItems
		{
			get { return (bool)GetValue(HasOverflowItemsProperty); }
			set { SetValue(HasOverflowItemsProperty, value); }
		}

		public bool IsOverflowOpen
		{
			get { return (bool)GetValue(IsOverflowOpenProperty); }
			set { SetValue(IsOverflowOpenProperty, value); }
		}

		public IEnumerable OverflowItems
		{
			get { return (IEnumerable)GetValue(OverflowItemsProperty); }
			set { SetValue(OverflowItemsPropertyKey, value); }
		}

		// Overflow
		public static readonly DependencyProperty IsOverflowOpenProperty;
		public static readonly DependencyProperty HasOverflowItemsProperty;

		public static readonly DependencyPropertyKey OverflowItemsPropertyKey;
		public static readonly DependencyProperty OverflowItemsProperty;

		private ButtonBase _overflowButton;

		protected ButtonBase OverflowButton { get => _overflowButton; set => _overflowButton = value; }

		#endregion

		#region Properties Changed

		private static void OnOverflowOpenChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
		{
			var control = (ContextBar)element;
			// Re-runs coercion of the tooltip enabled property on this control each time the popup
			// state changes.
			control.CoerceValue(ToolTipService.IsEnabledProperty);
		}

		#endregion

		#region Coerce Methods
		static private object CoerceIsOverflowOpen(DependencyObject d, object value)
		{
			if ((bool)value)
			{
				ContextBar control = (ContextBar)d;

				// The popup cannot open before loading, so true becomes false and an open is
				// queued for Loaded; false always passes through unchanged.
				if (!control.IsLoaded)
				{
					control.RegisterToOpenOnLoad();
					return false;
				}
			}
			return value;
		}
		#endregion

		#region Private Implementation
		private void RegisterToOpenOnLoad()
		{
			Loaded += OpenOnLoad;
		}

		private void OpenOnLoad(object sender, RoutedEventArgs e)
		{
			// Queued at Input priority, after the Loaded event finishes; CoerceValue re-runs
			// coercion on the base value, so a still-requested true now passes because IsLoaded is
			// true.
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new DispatcherOperationCallback(delegate (object param)
			{
				CoerceValue(IsOverflowOpenProperty);
				return null;
			}), null);
		}

		#endregion

		#region Template Code

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			OverflowButton = GetTemplateChild("PART_OverflowButton") as ButtonBase;

			FrameworkPopup popup = GetTemplateChild("PART_Popup") as FrameworkPopup;
			// Without a popup part of this type, the popup keeps its default placement.
			if (popup != null)
				popup.CustomPopupPlacementCallback = new CustomPopupPlacementCallback(PopupPlacementCallback);
		}

		#endregion

		#region Event Handlers
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (!IsOverflowOpen)
			{
				// By precedence this reads (Alt with Up or Down) or F4, so F4 opens the popup
				// without Alt.
				if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt
						&& (e.SystemKey == Key.Down || e.SystemKey == Key.Up)
						|| e.Key == Key.F4)
				{
					IsOverflowOpen = true;
					e.Handled = true;
				}
			}
			else
			{
				if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt
					     && (e.SystemKey == Key.Down || e.SystemKey == Key.Up) || e.Key == Key.F4)
				{
					// Closing from the keyboard moves focus back to the overflow button.
					ClosePopup(true);
					e.Handled = true;
				}
				else if (e.Key == Key.Escape)
				{
					ClosePopup(true);
					e.Handled = true;
				}
			}
		}

		private void OnMouseDownOutsideCapturedElement(object sender, MouseButtonEventArgs e)
		{
			ClosePopup(false);
		}

		public void ClosePopup(bool isFocusOnButton)
		{
			if (IsOverflowOpen)
			{
				IsOverflowOpen = false;
			}

			ReleaseMouseCapture();

			if (isFocusOnButton)
			{
				OverflowButton.Focus();
			}
		}

		private CustomPopupPlacement[] PopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
		{
			// Both placements centre the popup horizontally on the target, the first below it and
			// the second above. Example: a target 200 wide and 30 high with a popup 120 by 80
			// gives x = 40, at y = 30 or y = -80.
			return new[]
			{
				new CustomPopupPlacement(new Point(targetSize.Width / 2 - popupSize.Width / 2, targetSize.Height), PopupPrimaryAxis.Horizontal),
				new CustomPopupPlacement(new Point(targetSize.Width / 2 - popupSize.Width / 2, -popupSize.Height), PopupPrimaryAxis.Vertical)
			};
		}

		#endregion

		#region IKeyboardFocusClient (Implement to ensure that popup can open while container is focused)

		public bool HandlesKey(Key key)
		{
			// Only Tab is reported as handled here; every other key returns false.
			return key == Key.Tab;
		}
		#endregion
	}
}
