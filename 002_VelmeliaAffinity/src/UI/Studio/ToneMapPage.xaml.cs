using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio;

/// <summary>
///     Interaction logic for the <see cref="ToneMapPage" /> XAML
/// </summary>
public partial class ToneMapPage : Border
{
    /// <summary>
    ///     Constructor
    /// </summary>
    public ToneMapPage()
    {
        // Subscribing after InitializeComponent means each showing creates a fresh source.
        InitializeComponent();
        IsVisibleChanged += ToneMapPage_IsVisibleChanged;
    }

    /// <summary>
    ///     This event handler is called when the Visible state of this object in the Visual Tree changes
    /// </summary>
    /// <remarks> Use this event handler to kick start data retrieval. </remarks>
    /// <param name="sender">Object that triggered this event</param>
    /// <param name="e">Additional event data</param>
    private void ToneMapPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Update the data source with the current state
        if (IsVisible)
            DataSource = new ToneMapToneMapPageDataSource();
        else
        {
            // Dispose before clearing, since after the null assignment the page holds no other
            // reference to this source.
            DataSource.Dispose();
            DataSource = null;
        }
    }

    /// <summary>
    /// Reads cast DataContext, so anything else assigned to DataContext makes this getter throw.
    /// </summary>
    private ToneMapToneMapPageDataSource DataSource
    {
        get => (ToneMapToneMapPageDataSource)DataContext;
        set => DataContext = value;
    }
}
