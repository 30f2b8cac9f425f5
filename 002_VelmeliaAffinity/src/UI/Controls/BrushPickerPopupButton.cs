/*
 * Provides a popup button for picking a raster brush from brush galleries and for nudging the
 * brush size. Opening the popup captures the mouse over the control's subtree, and class-level
 * capture handlers close it on outside clicks or when capture moves elsewhere. The template's list
 * box shows the selected gallery through a CollectionViewSource filtered by SearchText, and the
 * combo box switches galleries. Dragging the toggle button sideways or turning the mouse wheel
 * calls Step, which resizes Brush through UnitHelper and re-applies it with SetBrush, and SetBrush
 * also closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.UI.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	public class BrushPickerPopupButton : Control
	{
		/// <summary>
		/// Shares ClickButton's ToggleAction property and defaults to Normal here.
		/// </summary>
		public static DependencyProperty ToggleActionProperty = ClickButton.ToggleActionProperty.AddOwner(typeof(BrushPickerPopupButton), new PropertyMetadata(ToggleAction.Normal));
		public ToggleAction ToggleAction
		{
			get
			{
				return (ToggleAction)GetValue(ToggleActionProperty);
			}
			set
			{
				SetValue(ToggleActionProperty, value);
			}
		}

		
		/// <summary>
		/// Binds two-way by default, so a binding written without a Mode pushes a command set here
		/// back to its source.
		/// </summary>
		public static DependencyProperty ClickCommandProperty = DependencyProperty.Register(nameof(ClickCommand), typeof(ICommand), typeof(BrushPickerPopupButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public ICommand ClickCommand
		{
			get
			{
				return (ICommand)GetValue(ClickCommandProperty);
			}
			set
			{
				SetValue(ClickCommandProperty, value);
			}
		}	

		public static DependencyProperty ClickModeProperty = ButtonBase.ClickModeProperty.AddOwner(typeof(BrushPickerPopupButton), new PropertyMetadata(ClickMode.Press));
		public ClickMode ClickMode
		{
			get
			{
				return (ClickMode)GetValue(ClickModeProperty);
			}
			set
			{
				SetValue(ClickModeProperty, value);
			}
		}

		public static DependencyProperty IsPreviewProperty = DependencyProperty.Register(nameof(IsPreview), typeof(bool), typeof(BrushPickerPopupButton), new FrameworkPropertyMetadata(false));
		public bool IsPreview
		{
			get
			{
				return (bool)GetValue(IsPreviewProperty);
			}
			set
			{
				SetValue(IsPreviewProperty, value);
			}
		}

		/// <summary>
		/// Reuses Popup's IsOpen property, and IsOpenChanged takes subtree mouse capture on open
		/// and releases capture on close, which lets the outside-click handlers see presses beyond
		/// the control.
		/// </summary>
		public static DependencyProperty IsOpenProperty = Popup.IsOpenProperty.AddOwner(typeof(BrushPickerPopupButton), new FrameworkPropertyMetadata(IsOpenChanged));
		public bool IsOpen
		{
			get
			{
				return (bool)GetValue(IsOpenProperty);
			}
			set
			{
				SetValue(IsOpenProperty, value);
			}
		}

		public static DependencyProperty BrushProperty = DependencyProperty.Register(nameof(Brush), typeof(RasterBrushDataSource), typeof(BrushPickerPopupButton));
		public RasterBrushDataSource Brush
		{
			get
			{
				return (RasterBrushDataSource)GetValue(BrushProperty);
			}
			set
			{
				SetValue(BrushProperty, value);
			}
		}


		public static DependencyProperty ColourProfileProperty = DependencyProperty.Register(nameof(ColourProfile), typeof(ColourProfiles), typeof(BrushPickerPopupButton));
		public ColourProfiles ColourProfile
		{
			get
			{
				return (ColourProfiles)GetValue(ColourProfileProperty);
			}
			set
			{
				SetValue(ColourProfileProperty, value);
			}
		}

		public BrushType CurrentBrushType
		{
			get
			{
				// Without the service or a current workspace this falls back to Vector, and
				// otherwise Bitmap is chosen only when the workspace's CreateVectorBrushes is
				// false.
				var workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
				if (workspaceOwner != null && workspaceOwner.CurrentWorkspace != null)
				{
					return workspaceOwner.CurrentWorkspace.CreateVectorBrushes == false ? BrushType.Bitmap : BrushType.Vector;
				}

				return BrushType.Vector;
			}
		}			

		BrushGalleryManager m_brushGalleryManager;
		public BrushGalleryManager BrushGalleryManager
		{
			get
			{
				// The manager is created on first access, so the brush type is read once and later
				// workspace changes do not rebuild it.
				if (m_brushGalleryManager == null) 
				{
					m_brushGalleryManager = new BrushGalleryManager(CurrentBrushType);
				}
				return m_brushGalleryManager;
			}
		}
		
		BrushGallery m_brushGallery;
		public BrushGallery BrushGallery
		{
			get 
			{
				// Until a gallery is set, the first of the manager's galleries is returned; the
				// setter also makes the new gallery the manager's SelectedGallery, which the
				// getter never does.
				if (m_brushGallery == null)
				{
					m_brushGallery = BrushGalleryManager.Galleries[0];
				}
				return m_brushGallery;
			}

			set
			{
				BrushGalleryManager.SelectedGallery = value;
				m_brushGallery = value;
			}
		}

		public ICommand InternalSelectBrushCommand
		{
			get
			{
				// The parameter must be a BrushGalleryItem, whose Brush becomes the current value
				// before the popup closes.
				return new DelegateCommand(
					e => 
					{						
						SetBrush( ((BrushGalleryItem)e).Brush );
					});					
			}
		}

		public ICommand InternalApplyBrushCommand
		{
			get
			{
				return new DelegateCommand(
					e =>
					{
						// For a pane item with a parent, the parent's AssignFrom is called with
						// the item before the current Brush is re-applied and the popup closed.
						IWorkspaceToolPaneItem item = (IWorkspaceToolPaneItem)e;
						if (item.Parent != null)
						{
							(item.Parent as IWorkspaceToolPaneItem).AssignFrom(item);
						}

						SetBrush( Brush );
					});
			}
		}

		static void IsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BrushPickerPopupButton menu = (BrushPickerPopupButton)d;
			if (menu != null)
			{
				bool isOpen = (bool)e.NewValue;
				if (isOpen)
				{
					// SubTree capture keeps mouse input reaching the popup content, while presses
					// outside raise the OutsideCapturedElement events handled below.
					Mouse.Capture(menu, CaptureMode.SubTree);
				}
				else
				{
					Mouse.Capture(null);
				}
			}
		}
		
		public static DependencyProperty SearchTextProperty = DependencyProperty.Register(nameof(SearchText), typeof(string), typeof(BrushPickerPopupButton), new FrameworkPropertyMetadata(SearchTextChanged));
		public string SearchText
		{
			get
			{
				return (string)GetValue(SearchTextProperty);
			}
			set
			{
				SetValue(SearchTextProperty, value);
			}
		}

		static void SearchTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BrushPickerPopupButton menu = (BrushPickerPopupButton)d;
			if (menu != null)
			{
				// Before the template is applied there is no view, so the change has nothing to
				// refresh; otherwise Refresh reruns the filter.
				if (menu.m_cvs != null)
				{
					menu.m_cvs.View.Refresh();
				}
			}
		}

		static BrushPickerPopupButton()
		{
			// Class handlers run for every instance, so each picker receives the capture events
			// without subscribing per instance.
			EventManager.RegisterClassHandler(typeof(BrushPickerPopupButton), Mouse.LostMouseCaptureEvent, new MouseEventHandler(OnLostMouseCapture));
			EventManager.RegisterClassHandler(typeof(BrushPickerPopupButton), Mouse.PreviewMouseDownOutsideCapturedElementEvent, new MouseButtonEventHandler(OnClickThroughThunk));
			EventManager.RegisterClassHandler(typeof(BrushPickerPopupButton), Mouse.PreviewMouseUpOutsideCapturedElementEvent, new MouseButtonEventHandler(OnClickThroughThunk));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(BrushPickerPopupButton), new FrameworkPropertyMetadata(typeof(BrushPickerPopupButton)));
		}

		static void OnClickThroughThunk(object sender, MouseButtonEventArgs e)
		{
			((BrushPickerPopupButton)sender).OnClickThrough(e);
		}

		void OnClickThrough(MouseButtonEventArgs e)
		{
			// Other buttons are ignored, and a left or right press or release outside closes the
			// popup only while this control holds capture.
			if (e.ChangedButton == MouseButton.Left || e.ChangedButton == MouseButton.Right)
			{
				if (Mouse.Captured == this)
				{
					IsOpen = false;
				}
			}
		}

		static void OnLostMouseCapture(object sender, MouseEventArgs e)
		{
			BrushPickerPopupButton menu = (BrushPickerPopupButton)sender;
			if (Mouse.Captured != menu)
			{
				// Finds MenuBase's non-public static IsDescendant by reflection, to test whether
				// an element lies in this control's tree.
				var mi = typeof(MenuBase).GetMethod("IsDescendant", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

				// When this control itself lost capture, it closes unless capture moved to one of
				// its descendants.
				if (e.OriginalSource == menu)
				{
					bool result = (bool)mi.Invoke(null, new object[] { menu, Mouse.Captured as DependencyObject });
					if (Mouse.Captured == null || !result)
					{
						menu.Close();

					}
				}
				else
				{
					// When a descendant lost capture and the popup is open with nothing holding
					// capture in WPF or Win32 GetCapture, subtree capture is taken back so outside
					// clicks still close it; a source outside the tree closes the popup.
					bool result = (bool)mi.Invoke(null, new object[] { menu, e.OriginalSource });

					if (result)
					{
						if (menu.IsOpen && Mouse.Captured == null && Win32Methods.GetCapture() == IntPtr.Zero)
						{
							Mouse.Capture(menu, CaptureMode.SubTree);
							e.Handled = true;
						}
					}
					else
					{
						menu.Close();
					}
				}
			}
		}

		public void Close()
		{
			// SetCurrentValue leaves any binding on IsOpen in place, and nothing happens when the
			// popup is already closed.
			if (IsOpen)
				this.SetCurrentValue(IsOpenProperty, false);
		}

		ListBox PART_BrushListBox;
		FrameworkPopup PART_Popup;
		ComboBox PART_BrushComboBox;
		ClickButton PART_ToggleButton;

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Parts that are not found or have another type come back null, and the popup, combo
			// box and toggle button setups are skipped when their part is null.
			PART_BrushListBox = GetTemplateChild("PART_BrushListBox") as ListBox;
			PART_Popup = GetTemplateChild("PART_Popup") as FrameworkPopup;
			PART_BrushComboBox = GetTemplateChild("PART_BrushComboBox") as ComboBox;
			PART_ToggleButton = GetTemplateChild("PART_ToggleButton") as ClickButton;
			
			if (PART_Popup != null)
			{
				PART_Popup.CustomPopupPlacementCallback = new CustomPopupPlacementCallback(PopupPlacementCallback);
			}

			if (PART_BrushComboBox != null)
			{
				PART_BrushComboBox.SelectionChanged += PART_BrushComboBox_SelectionChanged;
			}

			if (PART_ToggleButton != null)
			{
				SetupDrag();
			}
			
			// A new view source is built on every template application, starting on the manager's
			// selected gallery.
			m_cvs = new CollectionViewSource();
			m_cvs.Source = BrushGalleryManager.SelectedGallery;

			m_cvs.Filter += (object sender, FilterEventArgs e) =>
			{
				BrushGalleryItem i = (BrushGalleryItem)e.Item;
				// A null or empty SearchText accepts every item. Otherwise a brush is kept when
				// its name or its size as text contains the search, ignoring case, so 12 matches a
				// brush named Grain 12 or a size of 120.
				e.Accepted = SearchText == null ||
							 SearchText.Length == 0 ||
							 i.Brush.Name.IndexOf(SearchText, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
							 i.Brush.Size.ToString().IndexOf(SearchText, StringComparison.CurrentCultureIgnoreCase) >= 0;
			};

			// OnGalleryChanged also clears SearchText and points the list box at the view.
			OnGalleryChanged();
		}

		private void PART_BrushComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			OnGalleryChanged();
		}

		private void SetupDrag()
		{
			PART_ToggleButton.PreviewMouseLeftButtonDown += PART_ToggleButton_PreviewMouseLeftButtonDown;
			PART_ToggleButton.PreviewMouseMove += PART_ToggleButton_MouseMove;
			PART_ToggleButton.PreviewMouseLeftButtonUp += PART_ToggleButton_PreviewMouseLeftButtonUp;
			PART_ToggleButton.LostMouseCapture += PART_ToggleButton_LostMouseCapture;
		}
				
		CollectionViewSource m_cvs;

		/// <summary>
		/// Clearing both flags when capture is lost mid-drag stops later moves from resizing the
		/// brush.
		/// </summary>
		private void PART_ToggleButton_LostMouseCapture(object sender, MouseEventArgs e)
		{
			if (pointerDragging)
			{
				pointerDown = false;
				pointerDragging = false;

				this.SetCurrentValue(IsPreviewProperty, false);
			}
		}

		Point ptStart;
		Point ptCurrent;
		bool pointerDragging = false;
		bool pointerDown = false;
		

		private void PART_ToggleButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (IsEnabled == false || (e.OriginalSource as UIElement).IsEnabled == false)
				return;

			ptStart = e.GetPosition(this);
			// The second press of a double click disarms dragging instead of starting it.
			pointerDown = e.ClickCount == 1;
		}

		private void PART_ToggleButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			pointerDown = false;
			if (pointerDragging)
			{
				pointerDragging = false;

				this.SetCurrentValue(IsPreviewProperty, false);
				(sender as UIElement).ReleaseMouseCapture();
			}
		}

		private void PART_ToggleButton_MouseMove(object sender, MouseEventArgs e)
		{			
			ptCurrent = e.GetPosition(this);
			
			if (pointerDragging)
			{
				// This is 1 here, so Step divides the modifier multiplier by one.
				double multiplier = GetIncrementInternal();
				
				double offset = ptCurrent.X - ptStart.X;							
				
				// Only the sign of the horizontal offset counts. Each move event while dragging
				// steps once, up for right and down for left, whatever the distance, and purely
				// vertical moves do nothing.
				if (offset > 0)
				{
					Step(true, multiplier);					
				}
				else if (offset < 0)
				{
					Step(false, multiplier);					
				}

				// Resetting the start point on every event makes the next step depend only on the
				// next movement.
				ptStart = ptCurrent;
				e.Handled = true;
			}
			else if (pointerDown)
			{
				double offset = ptCurrent.X - ptStart.X;
				// A drag begins once horizontal travel reaches the system minimum drag distance,
				// and capture then keeps moves arriving after the pointer leaves the button.
				bool dragMoved = Math.Abs(offset) >= SystemParameters.MinimumHorizontalDragDistance;
				if (dragMoved)
				{
					pointerDragging = true;
					(sender as UIElement).CaptureMouse();					
				}
			}
		}
		
		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			// A zero Delta counts as down, the event is marked handled only when Step succeeds,
			// and the base handler is not called.
			bool up = e.Delta > 0;
			    
			if (Step(up, 1))
			{
				e.Handled = true;
			}
		}
		
		private double GetIncrementInternal()
		{
			return 1;
		}

		private bool Step(bool up)
		{
			return Step(up, GetIncrementInternal());
		}

		public bool Step(bool up, double precision)
		{
			// Brush.Size is read as a pixel value.
			UnitValue uv = new UnitValue(Brush.Size, UnitType.Pixel);

			// Calculate the minimum unit step to increment by.
			UnitValue smallChange = new UnitValue(0.1, UnitType.Pixel);
			
			// Calculate the maximum increment limit.
			UnitValue max = new UnitValue(4096, UnitType.Pixel);

			UnitValue newUv = uv;
			
			bool useModifierKeys = UseModifierKeys;			
			// Either Shift key scales the step by 0.1 and wins over Ctrl, only the left Ctrl key
			// scales it by 10, and UseModifierKeys set to false ignores both.
			bool shift = useModifierKeys && (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift));
			bool ctrl = useModifierKeys && Keyboard.IsKeyDown(Key.LeftCtrl);
			
			// Feedback multiplier for key tweaks.
			double multiplier = shift ? 0.1 : ctrl ? 10 : 1;

			// Factor in the precision to calculate the requested change step size.
			double precisionAmount = Math.Pow(10, Units.UnitCombo.GetPrecision(uv.UnitType));
			
			// The step factor is the modifier multiplier over precision, for example 10 with Ctrl
			// at precision 1, and precisionAmount is ten raised to the pixel precision, so 2 gives
			// 100.
			bool incSuccess = UnitHelper.IncrementValue(uv, smallChange, max, null, new UnitConstants(), new UnitValueConverter(), UnitType.Pixel, ((multiplier / precision) * 1), precisionAmount, up, ref newUv);

			if (incSuccess)
			{
				// The new size is written onto the existing Brush object, and SetBrush then sets
				// it as the current value and closes the popup.
				Brush.Size = newUv.ValueNumber;
				SetBrush(Brush);
				return true;
			}
			
			return false;
		}

		private void OnGalleryChanged()
		{
			// Clearing the search first refreshes the existing view when the text changes, before
			// the source moves to the new gallery.
			SearchText = "";
			m_cvs.Source = BrushGalleryManager.SelectedGallery;
			PART_BrushListBox.ItemsSource = m_cvs.View;
		}

		private CustomPopupPlacement[] PopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
		{
			// The first placement centres the popup below the target and the second centres it
			// above. A 100 px target with a 200 px popup gives x = -50, overhanging 50 px on each
			// side, and WPF uses the second placement when the first does not fit.
			return new CustomPopupPlacement[2] { new CustomPopupPlacement(new Point(targetSize.Width / 2 - popupSize.Width / 2, targetSize.Height), PopupPrimaryAxis.Horizontal),
												 new CustomPopupPlacement(new Point(targetSize.Width / 2 - popupSize.Width / 2, -popupSize.Height), PopupPrimaryAxis.Vertical) };
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			// Escape with no modifiers closes the popup part directly, not through this control's
			// IsOpen.
			if (e.Key == Key.Escape && Keyboard.Modifiers == ModifierKeys.None && PART_Popup != null)
			{
				PART_Popup.IsOpen = false;
			}
		}

		private void SetBrush(IRasterBrushDataSource brush)
		{
			// SetCurrentValue keeps a binding on Brush intact, and each selection path through
			// here ends by closing the popup.
			this.SetCurrentValue(BrushProperty, brush);
			IsOpen = false;
		}

		/// <summary>
		/// Defaults to true, and false makes Step ignore Shift and Ctrl.
		/// </summary>
		public static DependencyProperty UseModifierKeysProperty = DependencyProperty.Register(nameof(UseModifierKeys), typeof(bool), typeof(BrushPickerPopupButton), new FrameworkPropertyMetadata(true));
		public bool UseModifierKeys
		{
			get
			{
				return (bool)GetValue(UseModifierKeysProperty);
			}
			set
			{
				SetValue(UseModifierKeysProperty, value);
			}
		}
	}
}
