using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls;

/// <summary>
/// Interaction logic for CameraDetails.xaml
/// </summary>
public partial class CameraDetails : Border
{
    public CameraDetails()
    {
        InitializeComponent();

        IsVisibleChanged += OnIsVisibleChanged;
    }

    private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Each time the panel is shown it gets a fresh data source. Clearing it on hide means
        // nothing is held while the panel is closed.
        if (IsVisible)
        {
            // even though we don't need a new data source every time we open the details panel
            // it's just really convenient syntax to put here :)
            DataContext = new CameraDetailsDataSource();
        }
        else
        {
            DataContext = null;
        }
    }
}
