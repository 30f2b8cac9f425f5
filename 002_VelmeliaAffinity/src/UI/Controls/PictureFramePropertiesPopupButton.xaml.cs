/*
 * Builds a new popup each time PickerCommand runs, centres it below this control and fills it with
 * an editor whose DataContext is the current PictureFrameProperties value. The popup is also
 * handed to the editor so that its buttons can close it, and Escape closes it from here.
 */
using Velmelia.Interop.Persona.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls;

/// <summary>
/// Button for a Designer Picture Frame Picker.
/// </summary>
public class PictureFramePropertiesPopupButton : Control
{
    private FrameworkPopup? _popupWindow;

    /// <summary>
    /// This value is copied into the editor's DataContext once, when the popup is built, so a later
    /// change does not reach an editor that is already open.
    /// </summary>
    public static DependencyProperty PictureFramePropertiesProperty = DependencyProperty.Register("PictureFrameProperties", typeof(PictureFramePropertiesDataSource), typeof(PictureFramePropertiesPopupButton));
    public PictureFramePropertiesDataSource PictureFrameProperties
    {
        get { return (PictureFramePropertiesDataSource)GetValue(PictureFramePropertiesProperty); }
        set { SetValue(PictureFramePropertiesProperty, value); }
    }

    public static DependencyProperty PickerCommandProperty = DependencyProperty.Register("PickerCommand", typeof(ICommand), typeof(PictureFramePropertiesPopupButton));
    public ICommand? PickerCommand
    {
        get { return (ICommand?)GetValue(PickerCommandProperty); }
        set { SetValue(PickerCommandProperty, value); }
    }

    /// <summary>
    /// Makes the control look up a default style keyed on its own type, which supplies its
    /// template.
    /// </summary>
    static PictureFramePropertiesPopupButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PictureFramePropertiesPopupButton), new FrameworkPropertyMetadata(typeof(PictureFramePropertiesPopupButton)));
    }

    public PictureFramePropertiesPopupButton()
    {
        // The command is set as a local value, so a style setter for PickerCommand would not
        // replace it.
        PickerCommand = new DelegateCommand(OnPickerClicked);
    }

    private void OnPickerClicked(object parameter)
    {
        // Any earlier popup is closed and dropped first, so each click leaves one open editor.
        if (_popupWindow != null)
        {
            _popupWindow.IsOpen = false;
            _popupWindow = null;
        }

        // Custom placement hands positioning to the callback below, and StaysOpen is false.
        _popupWindow = new()
        {
            PlacementTarget = this,
            StaysOpen = false,
            Focusable = true,
            Placement = PlacementMode.Custom
        };

        // x centres the popup horizontally and y places it directly below the target, with the
        // offset argument unused. A 120x30 target and a 200-wide popup give x = (120 - 200) / 2 =
        // -40 and y = 30.
        _popupWindow.CustomPopupPlacementCallback += delegate (Size popupSize, Size targetSize, Point offset)
        {
            return new CustomPopupPlacement[]
            {
                new()
                {
                    Point = new((targetSize.Width - popupSize.Width) / 2, targetSize.Height)
                }
            };
        };

        var view = new PictureFramePropertiesEditor(_popupWindow)
        {
            DataContext = PictureFrameProperties
        };

        _popupWindow.Content = view;

        _popupWindow.IsOpen = true;
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);

        // Only a bare Escape counts, so Shift+Escape or Ctrl+Escape leave the popup open.
        if(e.Key == Key.Escape && Keyboard.Modifiers == ModifierKeys.None && _popupWindow != null)
        {
            _popupWindow.IsOpen = false;
        }
    }
}
