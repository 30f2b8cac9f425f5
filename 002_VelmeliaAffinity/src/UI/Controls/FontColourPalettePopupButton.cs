/*
 * Opens a palette editor in a popup at the mouse position on each click. Every opening builds a
 * new editor data source from the button's current ColourPalette and its three edit commands. The
 * popup object is created once and reused, and its Closed handler disposes the editor and empties
 * the popup. Escape or Close shuts it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls;

class FontColourPalettePopupButton : Button
{
    private FrameworkPopup popupWindow;
    /// <summary>
    /// Non-null only between ShowPopup and the popup's Closed event.
    /// </summary>
    private FontColourPaletteEditor? editor;

    public static readonly DependencyProperty ColourPaletteProperty =
        DependencyProperty.Register(nameof(ColourPalette), typeof(FontColourPaletteDataSource),
            typeof(FontColourPalettePopupButton), new PropertyMetadata());

    public static readonly DependencyProperty ContinueEditCommandProperty =
        DependencyProperty.Register("ContinueEditCommand", typeof(ICommand),
            typeof(FontColourPalettePopupButton), new PropertyMetadata(null));

    public static readonly DependencyProperty EndEditCommandProperty =
        DependencyProperty.Register("EndEditCommand", typeof(ICommand),
            typeof(FontColourPalettePopupButton), new PropertyMetadata(null));

    public static readonly DependencyProperty CancelEditCommandProperty =
        DependencyProperty.Register("CancelEditCommand", typeof(ICommand),
            typeof(FontColourPalettePopupButton), new PropertyMetadata(null));

    public FontColourPalettePopupButton()
    {
        popupWindow = new FrameworkPopup
        {
            PlacementTarget = this,
            Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint,
            ShowArrow = false,
            Focusable = true
        };

        // This assumes the popup was opened by ShowPopup, so editor is set here.
        popupWindow.Closed += (sender, e) =>
        {
            // Disposing the editor also disposes its data source.
            editor!.Dispose();
            popupWindow.Content = null;
            editor = null;
        };
    }

    public FontColourPaletteDataSource ColourPalette
    {
        get => (FontColourPaletteDataSource)GetValue(ColourPaletteProperty);
        set => SetValue(ColourPaletteProperty, value);
    }

    public ICommand ContinueEditCommand
    {
        get { return (ICommand)GetValue(ContinueEditCommandProperty); }
        set { SetValue(ContinueEditCommandProperty, value); }
    }

    public ICommand EndEditCommand
    {
        get { return (ICommand)GetValue(EndEditCommandProperty); }
        set { SetValue(EndEditCommandProperty, value); }
    }

    public ICommand CancelEditCommand
    {
        get { return (ICommand)GetValue(CancelEditCommandProperty); }
        set { SetValue(CancelEditCommandProperty, value); }
    }

    private void ShowPopup()
    {
        // The properties are read at click time, so later changes to them do not reach an editor
        // that is already open. ContinueEditCommand becomes the preview command.
        var dataSource = new FontColourPaletteEditorDataSource(Application.Current)
        {
            ColourPalette = ColourPalette,
            PreviewCommand = ContinueEditCommand,
            EndEditCommand = EndEditCommand,
            CancelCommand = CancelEditCommand
        };

        editor = new FontColourPaletteEditor(dataSource);

        popupWindow.Content = editor;
        popupWindow.IsOpen = true;
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);

        // Only a bare Escape closes the popup.
        if (e.Key == Key.Escape && Keyboard.Modifiers == ModifierKeys.None && popupWindow != null)
        {
            Close();
        }
    }

    protected override void OnClick()
    {
        // Base handling runs first, so Click handlers and any bound Command execute before the
        // popup opens.
        base.OnClick();

        ShowPopup();
    }

    public void Close()
    {
        if (popupWindow != null)
        {
            // Cleanup is left to the Closed handler.
            popupWindow.IsOpen = false;
        }
    }
}
