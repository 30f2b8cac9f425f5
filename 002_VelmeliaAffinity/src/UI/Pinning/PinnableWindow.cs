/*
 * Provides a base window that can be pinned to one of eight edge or corner positions of a document
 * host control, or left where the user saved it. Setting the pin through UpdatePinningTarget, or
 * any later resize, recomputes the position relative to the active host and moves the window in
 * screen coordinates. While visible, the window is registered as a site with the PinningManager
 * singleton. It turns native move-loop messages into bubbling DragStarted, DragAbsolute and
 * DragCompletedAbsolute routed events. It stores its location in WindowSettings on every move and
 * on close, and restores it later.
 */
using Velmelia.Affinity.Settings;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Pinning
{
	public abstract class PinnableWindow : CustomWindow
	{
		/// <summary>
		/// Defaults to None, which makes SetPosition fall back to the saved location instead of
		/// docking.
		/// </summary>
		public static readonly DependencyProperty PinningTargetProperty = DependencyProperty.Register("PinningTarget", typeof (DockDirection), typeof (PinnableWindow), new FrameworkPropertyMetadata(DockDirection.None, OnPinningTargetChanged));

		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(PinnableWindow), new FrameworkPropertyMetadata(Orientation.Vertical));

		/// <summary>
		/// Identifies the <see cref="DragStarted"/> routed event. 
		/// </summary>
		public static readonly RoutedEvent DragStartedEvent =
			EventManager.RegisterRoutedEvent("DragStarted", RoutingStrategy.Bubble,
				typeof(EventHandler<DragAbsoluteEventArgs>), typeof(PinnableWindow));

		/// <summary>
		/// Identifies the <see cref="DragAbsolute"/> routed event. 
		/// </summary>
		public static readonly RoutedEvent DragAbsoluteEvent =
			EventManager.RegisterRoutedEvent("DragAbsolute", RoutingStrategy.Bubble,
				typeof(EventHandler<DragAbsoluteEventArgs>), typeof(PinnableWindow));

		/// <summary>
		/// Identifies the <see cref="DragCompletedAbsolute"/> routed event. 
		/// </summary>
		public static readonly RoutedEvent DragCompletedAbsoluteEvent =
			EventManager.RegisterRoutedEvent("DragCompletedAbsolute", RoutingStrategy.Bubble,
				typeof(EventHandler<DragAbsoluteCompletedEventArgs>), typeof(PinnableWindow));

		public DockDirection PinningTarget
		{
			get
			{
				return (DockDirection) GetValue(PinningTargetProperty);
			}
			set
			{
				SetValue(PinningTargetProperty, value);
			}
		}


		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}


		/// <summary>
		/// GetMessagePos returns the cursor position of the last retrieved message, packed as two
		/// 16-bit screen coordinates in one value, so it is split into X and Y here.
		/// </summary>
		internal static Point GetMessagePoint()
		{
			IntPtr pos = new IntPtr(Win32Methods.GetMessagePos());

			return new Point(Win32Methods.GetXLParam(pos), Win32Methods.GetYLParam(pos));
		}

		/// <summary>
		/// Creates a new instance of the <see cref="PinnableWindow"/> class.
		/// </summary>
		public PinnableWindow()
		{
			// The style resource is keyed by the base type, so every subclass picks up the
			// PinnableWindow style unless it sets its own.
			SetResourceReference(StyleProperty, typeof(PinnableWindow));
			MoveWithParent = true;

			Loaded += PinnableWindow_Loaded;
			// A pinned position depends on this window's own size (centred and right or bottom
			// pins subtract ActualWidth or ActualHeight), so each resize recomputes it.
			SizeChanged += PinnableWindow_SizeChanged;
			IsVisibleChanged += OnIsVisibleChanged;

			MaxWidth = 1500;
		}



		private void PinnableWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			UpdatePosition();
		}

		/// <summary>
		/// Drag handling needs the template to be applied, so the gripper is looked up on Loaded; a
		/// template without PART_Gripper leaves the window with no gripper drag.
		/// </summary>
		private void PinnableWindow_Loaded(object sender, RoutedEventArgs e)
		{
			if (!(GetTemplateChild("PART_Gripper") is FrameworkElement gripper))
			{
				return;
			}
			gripper.PreviewMouseLeftButtonDown += Gripper_PreviewMouseLeftButtonDown;
		}

		/// <summary>
		/// Preview handling runs while the left button is still down, which Window.DragMove
		/// requires.
		/// </summary>
		private void Gripper_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount == 2)
			{
				OnGripperDoubleClick();
			}
			else if (e.ClickCount == 1)
			{
				OnGripperSingleClick();
			}
		}

		static void OnPinningTargetChanged(object sender, DependencyPropertyChangedEventArgs args)
		{
			var pw = ((PinnableWindow) sender);
			pw.OnPinningTargetChanged((DockDirection)args.NewValue);
		}

		/// <summary>
		/// A window is known to the PinningManager only while it is visible, so hidden windows are
		/// not offered as sites.
		/// </summary>
		private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
		{
			if (IsVisible)
			{
				PinningManager.Instance.RegisterSite(this);
			}
			else
			{
				PinningManager.Instance.UnregisterSite(this);
			}
		}
		protected void OnLoaded(object sender, EventArgs e)
		{
			// update position
			RestoreLastPosition();
		}

		/// <summary>
		/// Entries are keyed by the runtime type name, so every instance of one subclass shares a
		/// single saved location.
		/// </summary>
		public void RestoreLastPosition()
		{
			// get data about last window position
			var windowSettings = Affinity.Application.Current.GetSettings<WindowSettings>();

			if (windowSettings == null)
				return;

			if (!windowSettings.WindowLocations.ContainsKey(GetType().Name))
			{
				// No previous data
				return;
			}
			
			// No real need to distinguish between all kinds of manual positioning (CenterOwner).
			if (WindowStartupLocation != WindowStartupLocation.Manual)
				WindowStartupLocation = WindowStartupLocation.Manual;
			windowSettings.ApplyTo(this);
		}

		public void SaveLastPosition()
		{
			var settings = Affinity.Application.Current.GetSettings<WindowSettings>();

			settings.SetFrom(this);
		}

		protected virtual void OnGripperDoubleClick()
		{
		}

		protected virtual void OnGripperSingleClick()
		{
			DragMove();
		}

		protected void RaiseDragAbsolute(Point point)
		{
			RaiseEvent(new
				DragAbsoluteEventArgs(DragAbsoluteEvent, point));
		}

		protected void RaiseDragStarted(Point point)
		{
			RaiseEvent(new
				DragAbsoluteEventArgs(DragStartedEvent, point));
		}

		protected void RaiseDragCompletedAbsolute(Point point, bool isCompleted)
		{
			RaiseEvent(new
				DragAbsoluteCompletedEventArgs(DragCompletedAbsoluteEvent, point, isCompleted));
		}

		private void OnPinningTargetChanged(DockDirection newValue)
		{
		}

		/// <summary>
		/// Precondition: element must sit inside a Window that implements IDocumentViewHostOwner,
		/// or the cast throws. SetCurrentValue changes the pin without replacing a binding on
		/// PinningTarget.
		/// </summary>
		public void UpdatePinningTarget(FrameworkElement element, DockDirection pin)
		{
			SetCurrentValue(PinningTargetProperty, pin);

			var documentWindow  = (IDocumentViewHostOwner)element.FindAncestor<Window>();
			
			UpdatePosition(documentWindow.GetHostControl());

		}

		/// <summary>
		/// Returns without moving when no window service or no current view host exists.
		/// </summary>
		public void UpdatePosition()
		{
			var windowService = Affinity.Application.Current.GetService<IWindowService>();
			if (windowService == null)
			{
				return;
			}
			IDocumentViewHostOwner activeDocument = windowService.CurrentViewHost;
			if (activeDocument != null)
			{
				UpdatePosition(activeDocument.GetHostControl());
			}

		}
		public void UpdatePosition(FrameworkElement host)
		{
			if (host == null)
			{
				return;
			}
			if (host != null && host.IsConnectedToPresentationSource())
			{
				SetPosition(host);
			}
		}

		/// <summary>
		/// Offsets are computed in the host's coordinate space with a 20-unit margin, then
		/// converted to screen coordinates. Example: host 800x600 and window 200x100 pinned Top
		/// gives (400-100, 20) = (300, 20); BottomRight gives (800-200-20, 600-100-20) = (580,
		/// 480).
		/// </summary>
		protected virtual void SetPosition(FrameworkElement host)
		{
			if (!IsVisible)
			{
				return;
			}
			Point topLeft = new Point(0,0);
			switch (PinningTarget)
			{
				case DockDirection.TopLeft:
					topLeft = new Point(20,20);
					break;
				case DockDirection.Top:
					topLeft = new Point(((host.ActualWidth / 2.0) - (ActualWidth / 2.0)), 20);
					break;
				case DockDirection.TopRight:
					topLeft = new Point((host.ActualWidth - ActualWidth - 20), 20);
					break;
				case DockDirection.BottomLeft:
					topLeft = new Point(10, (host.ActualHeight - ActualHeight - 20));
					break;
				case DockDirection.Bottom:
					topLeft = new Point(((host.ActualWidth / 2.0) - (ActualWidth / 2.0)), (host.ActualHeight - ActualHeight - 20));
					break;
				case DockDirection.BottomRight:
					topLeft = new Point((host.ActualWidth - ActualWidth - 20), (host.ActualHeight - ActualHeight - 20));
					break;
				case DockDirection.Left:
					topLeft = new Point(20, ((host.ActualHeight / 2.0) - (ActualHeight / 2.0)));
					break;
				case DockDirection.Right:
					topLeft = new Point(host.ActualWidth - ActualWidth - 20, ((host.ActualHeight / 2.0) - (ActualHeight / 2.0)));
					break;
				// Unpinned windows return to the saved location and skip the screen conversion
				// below.
				case DockDirection.None:
					var windowSettings = Affinity.Application.Current.GetSettings<WindowSettings>();
					windowSettings.ApplyTo(this);
					return;
			}
			// PointToScreen works only while the host is connected to a presentation source, which
			// UpdatePosition checks before it calls this.
			Point screenPos = host.PointToScreen(topLeft);

			this.SetDevicePosition(screenPos.X, screenPos.Y, 0);
		}


		/// <summary>
		/// Clears both flags at the start of each native move or size loop, so state from an
		/// earlier drag does not leak into this one.
		/// </summary>
		protected override void WmEnterSizeMove()
		{
			moving = false;
			movedDuringDrag = false;
			RaiseDragStarted(GetMessagePoint());
		}

		/// <summary>
		/// Set only by WmMoving; it and moving are reset at the start of each loop.
		/// </summary>
		private bool movedDuringDrag;
		private bool moving;

		protected override void WmMoving(ref bool handled)
		{
			movedDuringDrag = true;
			RaiseDragAbsolute(GetMessagePoint());
			moving = true;
		}

		protected override void WmExitSizeMove(ref bool handled)
		{
			RaiseDragCompletedAbsolute(GetMessagePoint(), moving ? movedDuringDrag : true);
			moving = false;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Alt+F4 arrives as Key.System with F4 in SystemKey. It closes the application's main
			// window instead of only this one, and it is marked handled so the default close of
			// this window does not run.
			if (e.Key == Key.System && e.SystemKey == Key.F4)
			{
				// The close is deferred through the dispatcher so that it runs after this key
				// event finishes.
				Dispatcher.BeginInvoke(new Action(() =>
				{
					Affinity.Application.Current.MainWindow.Close();
				}));

				e.Handled = true;
				return;
			}

			base.OnKeyDown(e);
		}


		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

			// The position is saved after base handling, so it is also saved when a handler
			// cancels the close.
			SaveLastPosition();
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);

			// Saves on every location change, including each step of a drag and each move made by
			// SetPosition.
			SaveLastPosition();
		}
	}
}
