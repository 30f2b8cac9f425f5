using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
	public class FrameworkPopupButton : Control
	{
		private ToggleButton PART_ToggleButton;

		private FrameworkPopup PART_Popup;

		/// <summary>
		/// IsOpen Property
		/// </summary>
		public static DependencyProperty IsOpenProperty;

		private static void IsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FrameworkPopupButton button = (FrameworkPopupButton)d;
			if (button != null)
			{
				bool isOpen = (bool)e.NewValue;

				// Capture the mouse if it is open, let go if not
				if (isOpen)
				{
					// SubTree capture lets the popup's contents keep getting input. A click
					// outside them raises the Outside-captured-element events handled below.
					Mouse.Capture(button, CaptureMode.SubTree);
				}
				else
				{
					Mouse.Capture(null);
					Velmelia.Windows.FocusManager.ReturnFocus(null);
				}
			}
		}

		/// <summary>
		/// IsOpen property getter/setter
		/// </summary>
		public bool IsOpen
		{
			get { return (bool)GetValue(IsOpenProperty); }
			set { SetValue(IsOpenProperty, value); }
		}

		public static DependencyProperty SchemeImageSourceProperty;
		/// <summary>
		/// SchemeImageSource property getter/setter
		/// </summary>
		public string SchemeImageSource
		{
			get { return (string)GetValue(SchemeImageSourceProperty); }
			set { SetValue(SchemeImageSourceProperty, value); }
		}

		public static DependencyProperty PopupContentProperty;
		/// <summary>
		/// PopupContent property getter/setter
		/// </summary>
		public UserControl PopupContent
		{
			get { return (UserControl)GetValue(PopupContentProperty); }
			set { SetValue(PopupContentProperty, value); }
		}

		static FrameworkPopupButton()
		{
			// Shares Popup's IsOpen property, so a value set by a template binding or in code runs
			// IsOpenChanged as well.
			IsOpenProperty = Popup.IsOpenProperty.AddOwner(typeof(FrameworkPopupButton), new FrameworkPropertyMetadata(IsOpenChanged));
			SchemeImageSourceProperty = DependencyProperty.Register("SchemeImageSource", typeof(string), typeof(FrameworkPopupButton));
			PopupContentProperty = DependencyProperty.Register("PopupContent", typeof(UserControl), typeof(FrameworkPopupButton));

			DefaultStyleKeyProperty.OverrideMetadata(typeof(FrameworkPopupButton), new FrameworkPropertyMetadata(typeof(FrameworkPopupButton)));


			// Class handlers run for every instance. They close the popup on a click outside it or
			// when it loses mouse capture.
			EventManager.RegisterClassHandler(typeof(FrameworkPopupButton), Mouse.LostMouseCaptureEvent, new MouseEventHandler(OnLostMouseCapture));
			EventManager.RegisterClassHandler(typeof(FrameworkPopupButton), Mouse.PreviewMouseDownOutsideCapturedElementEvent, new MouseButtonEventHandler(OnClickThroughThunk));
			EventManager.RegisterClassHandler(typeof(FrameworkPopupButton), Mouse.PreviewMouseUpOutsideCapturedElementEvent, new MouseButtonEventHandler(OnClickThroughThunk));
		}

		/// <summary>
		/// Click Through event handler
		/// </summary>
		static private void OnClickThroughThunk(object sender, MouseButtonEventArgs e)
		{
			((FrameworkPopupButton)sender).OnClickThrough(e);
		}

		#region Constructors
		public FrameworkPopupButton()
		{
		}
		#endregion

		/// <summary>
		/// Click Through event handler
		/// </summary>
		private void OnClickThrough(MouseButtonEventArgs e)
		{
			// Only the left and right buttons close the popup, and only while this control still
			// holds capture.
			if (e.ChangedButton == MouseButton.Left || e.ChangedButton == MouseButton.Right)
			{
				if (Mouse.Captured == this)
				{
					Velmelia.Windows.FocusManager.ReturnFocus(this);
					IsOpen = false;
				}
			}
		}

		/// <summary>
		/// Lost Mouse Capture event handler
		/// </summary>
		private static void OnLostMouseCapture(object sender, MouseEventArgs e)
		{
			FrameworkPopupButton ctrl = (FrameworkPopupButton)sender;

			// Is the captured element in the parent chain of this control?
			if (Mouse.Captured != ctrl)
			{
				// This relies on a non-public WPF method found by name through reflection.
				System.Reflection.MethodInfo methodInfo = typeof(MenuBase).GetMethod("IsDescendant", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

				// It is us calling Mouse.Capture(null)
				if (e.OriginalSource == ctrl)
				{
					// Did the next element get capture?
					bool isSubmenu = (bool)methodInfo.Invoke(null, new object[] { ctrl, Mouse.Captured as DependencyObject });
					// Submenu got focus, close this one
					if (Mouse.Captured == null || !isSubmenu)
					{
						ctrl.Close();
					}
					// Top level submenu got capture, don't close this
				}
				else
				{
					// It is someone else that is resetting the capture to null
					// Check if the captured control is a submenu of this menu
					bool isSubmenu = (bool)methodInfo.Invoke(null, new object[] { ctrl, e.OriginalSource });
					if (isSubmenu)
					{
						// Check if the MenuItem fell thru and lost the mouse capture as a result of a right mouse click,
						// but the menu hasn't closed, so try to take back the mouse capture.
						if (ctrl.IsOpen && Mouse.Captured == null && Velmelia.Windows.Win32Methods.GetCapture() == IntPtr.Zero)
						{
							// True when there is no popup part, or its StaysOpen is false.
							bool bNotPopup = (ctrl.PART_Popup == null || !ctrl.PART_Popup.StaysOpen);
							// Don't take the capture back if the popup stays open.
							if (bNotPopup)
							{
								Mouse.Capture(ctrl, CaptureMode.SubTree);
								e.Handled = true;
							}
						}
					}
					else
					{
						ctrl.Close();
					}
				}
			}
		}

		/// <summary>
		/// Close the popup
		/// </summary>
		public void Close()
		{
			if (IsOpen)
			{
				// SetCurrentValue keeps any binding on IsOpen in place, unlike assigning the
				// property.
				SetCurrentValue(IsOpenProperty, false);
			}
		}

		/// <summary>
		/// Find template components
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			PART_ToggleButton = (GetTemplateChild("PART_ToggleButton") as ToggleButton);
			PART_Popup = (GetTemplateChild("PART_Popup") as FrameworkPopup);
			if (PART_Popup != null)
			{
				PART_Popup.CustomPopupPlacementCallback = new CustomPopupPlacementCallback(PopupPlacementCallback);
			}
		}

		/// <summary>
		/// Offers two positions, both centred horizontally on the target: below first, then above.
		/// For a 40x24 target and a 200x100 popup they are (-80, 24) and (-80, -100).
		/// </summary>
		private CustomPopupPlacement[] PopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
		{
			CustomPopupPlacement[] arrayPopupPos = new CustomPopupPlacement[2];
			CustomPopupPlacement bottomPlacement = new CustomPopupPlacement(new Point(targetSize.Width / 2 - popupSize.Width / 2, targetSize.Height), PopupPrimaryAxis.Horizontal);
			CustomPopupPlacement topPlacement = new CustomPopupPlacement(new Point(targetSize.Width / 2 - popupSize.Width / 2, -popupSize.Height), PopupPrimaryAxis.Vertical);
			arrayPopupPos[0] = bottomPlacement;
			arrayPopupPos[1] = topPlacement;

			return arrayPopupPos;
		}


		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			// Handled in the preview phase so Escape is seen before child controls use it. Escape
			// with any modifier held doesn't close the popup.
			if ((e.Key == Key.Escape) && (Keyboard.Modifiers == ModifierKeys.None))
			{
				if (PART_Popup != null)
				{
					PART_Popup.IsOpen = false;
				}
			}
		}
	}
}
