using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio;

/// <summary>
///     Interaction logic for the <see cref="ToneMapOverlaysPage" /> XAML
/// </summary>
public partial class ToneMapOverlaysPage : Border
{
    /// <summary>
    ///     Constructor
    /// </summary>
    public ToneMapOverlaysPage()
    {
        // InitializeComponent must run first so the XAML content exists before any visibility
        // change can set a data source.
        InitializeComponent();
        IsVisibleChanged += ToneMapOverlaysPage_IsVisibleChanged;
    }

    /// <summary>
    ///     This event handler is called when the Visible state of this object in the Visual Tree changes
    /// </summary>
    /// <remarks> Use this event handler to kick start data retrieval. </remarks>
    /// <param name="sender">Object that triggered this event</param>
    /// <param name="e">Additional event data</param>
    private void ToneMapOverlaysPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Update the data source with the current state
        if (IsVisible)
            DataSource = new ToneMapOverlaysPageDataSource();
        else
        {
            // Hiding always follows showing, so DataContext holds the source created on show;
            // disposing it ends its data retrieval.
            DataSource.Dispose();
            DataSource = null;
        }
    }

    /// <summary>
    /// The data source lives only in DataContext, so bindings see exactly the instance this page
    /// creates and disposes.
    /// </summary>
    private ToneMapOverlaysPageDataSource DataSource
    {
        get => (ToneMapOverlaysPageDataSource)DataContext;
        set => DataContext = value;
    }
}
