/*
 * Turns a horizontal press-and-drag on the templated toggle button into stepped changes of the
 * current Fill, on top of the popup behaviour of the base class. OnApplyTemplate finds the button
 * part and hooks four mouse handlers to it. The press records a start point, and a move past the
 * system drag distance captures the mouse and starts dragging. Later moves call Step, which passes
 * the distance to FillDataSource.Lerp. Release or lost capture ends the drag and resets IsPreview.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.UI.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	public class BrushFillEditorPopupButton : FillEditorPopupButton
	{
		// The button behind all of this.
		FillButton PART_ToggleButton;

		/// <summary>
		/// Defaults to false, and the drag handlers here reset it to false whenever a drag ends.
		/// </summary>
		public static DependencyProperty IsPreviewProperty = DependencyProperty.Register(nameof(IsPreview), typeof(bool), typeof(BrushFillEditorPopupButton), new FrameworkPropertyMetadata(false));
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

		static BrushFillEditorPopupButton()
		{			
			DefaultStyleKeyProperty.OverrideMetadata(typeof(BrushFillEditorPopupButton), new FrameworkPropertyMetadata(typeof(BrushFillEditorPopupButton)));
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			
			// If the template has no FillButton by this name, or the part is another type, the
			// as-cast gives null and no drag handlers are attached.
			PART_ToggleButton = GetTemplateChild("PART_ToggleButton") as FillButton;
			
			if (PART_ToggleButton != null)
			{
				SetupDrag();
			}
		}

		private void SetupDrag()
		{
			PART_ToggleButton.PreviewMouseLeftButtonDown += PART_ToggleButton_PreviewMouseLeftButtonDown;
			PART_ToggleButton.PreviewMouseMove += PART_ToggleButton_MouseMove;
			PART_ToggleButton.PreviewMouseLeftButtonUp += PART_ToggleButton_PreviewMouseLeftButtonUp;
			PART_ToggleButton.LostMouseCapture += PART_ToggleButton_LostMouseCapture;
		}

		/// <summary>
		/// Capture can be taken away mid-drag without a button-up, and clearing both flags here
		/// stops later moves from stepping the fill.
		/// </summary>
		private void PART_ToggleButton_LostMouseCapture(object sender, MouseEventArgs e)
		{
			if (pointerDragging)
			{
				pointerDragging = false;
				pointerDown = false;
				this.SetCurrentValue(IsPreviewProperty, false);
			}
		}

		Point ptStart;
		Point ptCurrent;
		bool pointerDragging = false;
		bool pointerDown = false;
		

		private void PART_ToggleButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Presses are ignored when this control or the element actually clicked is disabled,
			// and pointerDown is left unchanged.
			if (IsEnabled == false || (e.OriginalSource as UIElement).IsEnabled == false)
				return;

			ptStart = e.GetPosition(this);
			// Only a single click arms a drag, so the second press of a double click sets
			// pointerDown false.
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
				double offsetX = ptCurrent.X - ptStart.X;
				double offsetY = ptCurrent.Y - ptStart.Y;

				double pixelsPerSwatch = 4;

				// While dragging, the larger axis decides: moving 10 px right and 3 px down uses
				// the X offset of 10, and rightward and downward offsets are positive.
				bool horizontal = Math.Abs(offsetX) > Math.Abs(offsetY);
				double offset = horizontal ? offsetX : offsetY;

				// One increment per 8 px, truncated toward zero: 20 px gives 2 and 7 px gives 0.
				// ptStart only moves once at least one increment is reached, so slow moves
				// accumulate across events.
				int increments = (int)(offset / (pixelsPerSwatch * 2));
				if (increments != 0)
				{
					Step(increments);
					ptStart = ptCurrent;
				}
				e.Handled = true;
			}
			else if (pointerDown)
			{
				// Only horizontal travel is measured to start a drag, and capture keeps moves
				// arriving here after the pointer leaves the button.
				double offset = ptCurrent.X - ptStart.X;
				bool dragMoved = Math.Abs(offset) >= SystemParameters.MinimumHorizontalDragDistance;
				if (dragMoved)
				{
					pointerDragging = true;
					(sender as UIElement).CaptureMouse();					
				}
			}
		}

		public ICommand InternalApplyFillCommand
		{
			get
			{
				// Each read builds a new command, and running it re-applies the current Fill
				// through SetFill, ignoring the parameter.
				return new DelegateCommand(
					e =>
					{						
						SetFill(Fill);
					});
			}
		}
		
		private void SetFill(IFillDataSource fill)
		{
			// SetCurrentValue changes the value without replacing a binding on Fill, and then the
			// popup is closed.
			this.SetCurrentValue(FillProperty, fill);
			IsOpen = false;
		}

		private bool Step(double distance)
		{
			// A fill whose IsNone is set is left unchanged, and holding either Shift key passes
			// invert to Lerp; the method returns false in every case.
			if (Fill.IsNone == false)
			{				
				bool invert = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

				Fill = FillDataSource.Lerp(Fill, distance, invert);
			}
			
			return false;
		}
	}
}
