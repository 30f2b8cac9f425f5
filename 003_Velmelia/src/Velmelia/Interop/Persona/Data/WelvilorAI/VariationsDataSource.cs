using System;

namespace Velmelia.Interop.Persona.Data.WelvilorAI;

/// <summary>
/// The data source of the generated image panel: the variations that generation has made. It
/// follows them only while connected, which the panel is while it is visible, and tells the panel
/// when the variations are dismissed.
/// </summary>
public partial class VariationsDataSource : DataSource
{
    public VariationsDataSource()
    {
    }

    /// <summary>
    /// Raised when the variations are dismissed, so that the panel showing them closes.
    /// </summary>
    public event EventHandler DismissHandler;
}
