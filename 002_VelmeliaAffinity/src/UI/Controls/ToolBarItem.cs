/*
 * Implements a templated toolbar entry that opens a drop-down for whatever is in DropDownContent,
 * and the kind of content decides how. A ContextMenu is bound two-way to IsOpen and shown below
 * the item. A WorkspaceMenuItem is rebuilt into a fresh ContextMenu on every open. Any other value
 * goes into a FrameworkPopup created on first use, and a Type value is instantiated at open time
 * with the clicked button's command. Template-part clicks, right clicks, expander clicks and keys
 * lead to OpenPopup according to DropDownMode, while keys and outside mouse presses close it.
 * IsOpen is the shared state: true raises Opened, false hides the popup and raises Closed, and the
 * popup closing itself writes false back.
 */
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The drop-down toggle and main button parts are fetched in OnApplyTemplate; a missing or
    /// wrongly typed part yields null and its handlers are simply not attached.
    /// </summary>
    [TemplatePart(Name = PART_DropDownButton, Type = typeof(ToggleButton))]
    [TemplatePart(Name = PART_Button, Type = typeof(Button))]
    [TemplatePart(Name = PART_Popup, Type = typeof(Popup))]
    [TemplatePart(Name = PART_Path, Type = typeof(Path))]

    public class ToolBarItem : ContentControl
    {
        private const string PART_DropDownButton = "PART_DropDownButton";
        private const string PART_Popup = "PART_Popup";
        private const string PART_Button = "PART_Button";
        private const string PART_Path = "PART_Path";

        /// <summary>
        /// Created in OnPopupContentChanged the first time content arrives that is neither a
        /// ContextMenu nor a WorkspaceMenuItem, and stays null otherwise, which is why each use
        /// checks it first.
        /// </summary>
        private FrameworkPopup _popupWindow;
        private ToggleButton _dropDownButton;
        private FrameworkToolBarButton _button;

        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register("DropDownContent", typeof(Object), typeof(ToolBarItem), new UIPropertyMetadata(null, OnPopupContentChanged));
        public static readonly DependencyProperty DropDownModeProperty = DependencyProperty.Register("DropDownMode", typeof(DropDownMode), typeof(ToolBarItem), new UIPropertyMetadata(DropDownMode.None));
        public static readonly DependencyProperty IsRadioProperty = DependencyProperty.Register("IsRadio", typeof(bool?), typeof(ToolBarItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty AllowDeselectProperty = DependencyProperty.Register("AllowDeselect", typeof(bool), typeof(ToolBarItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// AddOwner shares the Popup.IsOpen property identity; two-way by default so a bound source
        /// also sees closes that start from the popup, keys or mouse.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty = Popup.IsOpenProperty.AddOwner(typeof(ToolBarItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsOpenChanged));
        public static readonly RoutedEvent OpenedEvent = EventManager.RegisterRoutedEvent("Opened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ToolBarItem));
        public static readonly RoutedEvent ClosedEvent = EventManager.RegisterRoutedEvent("Closed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ToolBarItem));

        static ToolBarItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolBarItem), new FrameworkPropertyMetadata(typeof(ToolBarItem)));
        }

        public ToolBarItem()
        {
            // Hooked in the constructor, so these work whether or not the template supplies parts;
            // the outside-click handler only fires while this element holds mouse capture.
            Keyboard.AddKeyDownHandler(this, OnKeyDown);
            Mouse.AddPreviewMouseDownOutsideCapturedElementHandler(this, OnMouseDownOutsideCapturedElement);
        }

        protected ToggleButton DropDownButton
        {
            get { return _dropDownButton; }
            set { _dropDownButton = value; }
        }

        public FrameworkToolBarButton Button
        {
            get { return _button; }
            set { _button = value; }
        }

        public Object DropDownContent

        {
            get { return GetValue(DropDownContentProperty); }
            set { SetValue(DropDownContentProperty, value); }
        }

        private static void OnPopupContentChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var b = o as ToolBarItem;
            if (b != null)
                b.OnPopupContentChanged(e.OldValue, e.NewValue);
        }

        /// <summary>
        /// Three cases: ContextMenu content is wired to IsOpen, WorkspaceMenuItem content is left
        /// for OpenPopup to build, and everything else is hosted in the shared popup.
        /// </summary>
        protected virtual void OnPopupContentChanged(Object oldValue, Object newValue)
        {
            if (newValue is ContextMenu)
            {
                var menu = newValue as ContextMenu;
                if (menu != null)
                {
                    // The two-way binding keeps menu and IsOpen in step: setting IsOpen shows the
                    // menu, and the menu closing itself writes false back, which raises Closed.
                    var b = new Binding("IsOpen");
                    b.Mode = BindingMode.TwoWay;
                    b.Source = this;
                    menu.SetBinding(Popup.IsOpenProperty, b);
                    menu.PlacementTarget = this;
                    menu.Placement = PlacementMode.Bottom;
                }
            }
            else if(newValue is WorkspaceMenuItem)
            {
                // Don't do anything
            }
            else
            {
                // The popup is built once and reused across later content changes, so the Closed
                // subscription below is made only once.
                if (_popupWindow == null)
                {
                    _popupWindow = new FrameworkPopup();
                    // StaysOpen false lets the popup dismiss itself on an outside click;
                    // _popupWindow_Closed then resets IsOpen.
                    _popupWindow.StaysOpen = false;
                    _popupWindow.Focusable = true;
                    _popupWindow.Placement = PlacementMode.Custom;
                    _popupWindow.PlacementTarget = this;
                    _popupWindow.CustomPopupPlacementCallback = PopupPlacementCallback;
                    _popupWindow.Closed += new EventHandler(_popupWindow_Closed);
                }

                // A Type is a recipe rather than content: EnsurePopupContent instantiates it on
                // each open, so until then the popup keeps its previous content.
                if (!(newValue is Type))
                {
                    _popupWindow.Content = newValue;
                }
            }
        }

        private void _popupWindow_Closed(object sender, EventArgs e)
        {
            // If IsOpen is already false nothing changes and no second Closed event is raised;
            // otherwise OnIsOpenChanged re-closes the already closed popup and raises Closed.
            IsOpen = false;
        }

        public DropDownMode DropDownMode
        {
            get { return (DropDownMode)GetValue(DropDownModeProperty); }
            set { SetValue(DropDownModeProperty, value); }
        }

        public bool? IsRadio
        {
            get { return (bool?)GetValue(IsRadioProperty); }
            set { SetValue(IsRadioProperty, value); }
        }

        public bool AllowDeselect
        {
            get { return (bool)GetValue(AllowDeselectProperty); }
            set { SetValue(AllowDeselectProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        private static void OnIsOpenChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var b = o as ToolBarItem;
            if (b != null)
                b.OnIsOpenChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// Opening only raises Opened, because showing is done by OpenPopup or by the ContextMenu
        /// binding; closing also hides the popup if it exists.
        /// </summary>
        protected virtual void OnIsOpenChanged(bool oldValue, bool newValue)
        {
            if (newValue)
            {
                RaiseRoutedEvent(OpenedEvent);
            }
            else
            {
                if (_popupWindow != null)
                    _popupWindow.IsOpen = false;
                RaiseRoutedEvent(ClosedEvent);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The toggle and the main button share Button_Click, which decides from DropDownMode
            // and the toggle's state.
            DropDownButton = GetTemplateChild(PART_DropDownButton) as ToggleButton;
            if (DropDownButton != null)
                DropDownButton.Click += Button_Click;

            Button = GetTemplateChild(PART_Button) as FrameworkToolBarButton;
            if (Button != null)
            {
                Button.Click += Button_Click;
                Button.MouseRightButtonUp += Button_RightClick;
                Button.ExpanderClickedEvent += Button_ExpanderClickedEvent;
            }
        }
        /// <summary>
        /// Two candidate spots, both centred horizontally on the target, first below it and then
        /// above it; WPF tries them in order. Example: target 100×24 and popup 60×40 give (20, 24)
        /// below and (20, -40) above.
        /// </summary>
        private CustomPopupPlacement[] PopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
        {
            return new CustomPopupPlacement[]
            {
                new CustomPopupPlacement(new Point((targetSize.Width / 2) - (popupSize.Width / 2), targetSize.Height), PopupPrimaryAxis.Horizontal),
                new CustomPopupPlacement(new Point((targetSize.Width / 2) - (popupSize.Width / 2), -popupSize.Height), PopupPrimaryAxis.Vertical)
            };
        }

        /// <summary>
        /// The expander opens the drop-down only in Popup mode and only when it is closed.
        /// </summary>
        private void Button_ExpanderClickedEvent(object sender, EventArgs e)
        {
            if (DropDownMode == DropDownMode.Popup && IsOpen == false)
            {
                OpenPopup(sender as FrameworkToolBarButton);
            }
        }

        private void Button_RightClick(object sender, RoutedEventArgs e)
        {
            if (DropDownMode == DropDownMode.Popup
                && IsOpen == false)
            {
                // Marking the event handled stops it bubbling further once the drop-down has
                // opened.
                OpenPopup(sender as ButtonBase);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Common mode opens on any click while closed. Toggle mode opens only when the toggle ends
        /// up checked; unchecking does not close anything here. Other modes ignore clicks.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (DropDownMode == DropDownMode.Common)
            {
                if (IsOpen == false)
                    OpenPopup(sender as ButtonBase);
            }
            else if (DropDownMode == DropDownMode.Toggle)
            {
                if (DropDownButton.IsChecked.HasValue)
                {
                    if (DropDownButton.IsChecked.Value)
                    {
                        OpenPopup(sender as ButtonBase);
                    }
                }
            }
        }

        /// <summary>
        /// WorkspaceMenuItem content bypasses IsOpen: each call builds a new ContextMenu whose
        /// entries take their check state from each sub-command's IsChecked (null counts as
        /// unchecked) and receive the menu itself as CommandParameter. Other content sets IsOpen
        /// and then shows the popup if there is one.
        /// </summary>
        private void OpenPopup(ButtonBase btn)
        {
            if ((DropDownContent is WorkspaceMenuItem))
            {
                WorkspaceMenuItem item = (WorkspaceMenuItem)DropDownContent;
                ContextMenu menu = new ContextMenu();
                if (menu != null)
                {
                    // FindResource throws if the key is not found; a resource that is not a Style
                    // gives null.
                    Style menuItemStyle = Application.Current.FindResource("ContextMenuItemStyle") as Style;

                    foreach (WorkspaceMenuItem subMenuItem in item.Items)
                    {
                        menu.Items.Add(new MenuItem()
                        {
                            Header = subMenuItem.Text,
                            Command = subMenuItem.Command,
                            Style = menuItemStyle,
                            IsCheckable = true,
                            IsChecked = subMenuItem.Command.IsChecked.GetValueOrDefault(),
                            CommandParameter = menu
                        });
                    }

                    menu.PlacementTarget = this;
                    menu.Placement = PlacementMode.Bottom;
                    menu.IsOpen = true;
                }
            }
            else
            {
                // IsOpen is set even when no popup exists, since for ContextMenu content the
                // binding is what opens the menu.
                IsOpen = true;
                if (_popupWindow != null)
                {
                    // Content is created before the popup opens so it is in place when the popup
                    // is shown.
                    EnsurePopupContent(btn);
                    _popupWindow.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Only acts for a source button with Type content. The type needs a constructor taking
        /// (ToolBarItem, Command), or Activator throws; the cast throws if the button's command is
        /// some other ICommand. Each open creates a new instance.
        /// </summary>
        private void EnsurePopupContent(ButtonBase source)
        {
            if (source != null && DropDownContent is Type)
            {

                Command cmd = (Command)source.Command;

                _popupWindow.Content = Activator.CreateInstance((Type)DropDownContent, new object[] { this, cmd });
            }
        }

        #region Routed Event Handling

        public event RoutedEventHandler Opened
        {
            add { AddHandler(OpenedEvent, value); }
            remove { RemoveHandler(OpenedEvent, value); }
        }

        public event RoutedEventHandler Closed
        {
            add { AddHandler(ClosedEvent, value); }
            remove { RemoveHandler(ClosedEvent, value); }
        }

        #endregion

        /// <summary>
        /// Alt+Up, Alt+Down or F4 opens when closed and closes when open; Escape only closes. With
        /// Alt held, WPF reports the real key in SystemKey, hence the two checks.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (IsOpen == false)
            {
                if (((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt && (e.SystemKey == Key.Down || e.SystemKey == Key.Up)) || e.Key == Key.F4)
                {
                    OpenPopup(Button);
                    e.Handled = true;
                }
            }
            else
            {
                if (((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt && (e.SystemKey == Key.Down || e.SystemKey == Key.Up)) || e.Key == Key.F4)
                {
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
            // Closing from a mouse press outside leaves focus where the click put it.
            ClosePopup(false);
        }

        /// <summary>
        /// Setting IsOpen false hides the popup and raises Closed through OnIsOpenChanged; capture
        /// is released either way, and focus returns to the drop-down toggle only for keyboard
        /// closes.
        /// </summary>
        private void ClosePopup(bool isFocusOnButton)
        {
            if (IsOpen)
                IsOpen = false;

            ReleaseMouseCapture();

            if (isFocusOnButton)
                DropDownButton.Focus();
        }

        private void RaiseRoutedEvent(RoutedEvent routedEvent)
        {
            var b = new RoutedEventArgs(routedEvent, this);
            RaiseEvent(b);
        }
    }
}
