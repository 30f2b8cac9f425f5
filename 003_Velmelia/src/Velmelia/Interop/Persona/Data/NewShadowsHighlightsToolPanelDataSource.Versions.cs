namespace Velmelia.Interop.Persona.Data;

using System.Collections.Generic;

public partial class NewShadowsHighlightsToolPanelDataSource
{
    /// <summary>
    /// The models stand in the order of ToolVersion: the original version, which has radius
    /// settings, then the default one. A new panel shows the default version.
    /// </summary>
    public NewShadowsHighlightsToolPanelDataSource( bool live )
        : base( live )
    {
        m_models = new List<ShadowsHighlightsModel>
        {
            new V16ShadowsHighlightsModel( this ),
            new V17ShadowsHighlightsModel( this )
        };
        m_version = (int)ToolVersion.Default;
    }

    /// <summary>
    /// Another version shows other settings, so SelectedVersion changes with it and the effect is
    /// brought up to date.
    /// </summary>
    protected void OnVersionChanged()
    {
        this.OnPropertyChanged( "SelectedVersion" );
        this.Update();
    }
}
