/*
 * Hosts the picture frame property editor inside the popup passed to its constructor, and its data
 * context is expected to be a PictureFramePropertiesDataSource. Loading and presses outside its
 * bounds are forwarded to that data source, while Accept and Cancel only close the popup.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls;

/// <summary>
/// Editor for the properties of a Designer Picture Frame.
/// </summary>
public partial class PictureFramePropertiesEditor : Border, IFrameworkPopupContent
{
    private FrameworkPopup? _popupWindow;

    public PictureFramePropertiesEditor(FrameworkPopup popupWindow)
    {
        InitializeComponent();

        _popupWindow = popupWindow;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        if(DataContext is PictureFramePropertiesDataSource dataSource)
        {
            dataSource.OnLoaded();
        }
    }

    /// <summary>
    /// A press is forwarded only when its position falls outside the 0..ActualWidth by
    /// 0..ActualHeight area; on a 200x100 editor, (250, 40) is forwarded and (50, 40) is not.
    /// Returns true in every case.
    /// </summary>
    public bool OnClickThrough(object sender, MouseButtonEventArgs e)
    {
        var point = e.GetPosition(this);

        if (!new Rect(0, 0, ActualWidth, ActualHeight).Contains(point))
        {
            if(DataContext is PictureFramePropertiesDataSource dataSource)
            {
                dataSource.OnClickThrough();
            }
        }

        return true;
    }

    /// <summary>
    /// Accept and Cancel do the same thing here, closing the popup without calling the data source.
    /// </summary>
    private void Accept_Click(object sender, RoutedEventArgs e)
    {
        _popupWindow.IsOpen = false;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        _popupWindow.IsOpen = false;
    }
}
