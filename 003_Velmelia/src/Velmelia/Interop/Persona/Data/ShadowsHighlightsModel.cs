namespace Velmelia.Interop.Persona.Data;

using System.ComponentModel;

/// <summary>
/// The settings of one version of the shadows and highlights tool. The versions differ in their
/// settings; each change of a setting brings the owning panel up to date with the effect.
/// </summary>
public abstract class ShadowsHighlightsModel : INotifyPropertyChanged
{
    private readonly NewShadowsHighlightsToolPanelDataSource m_owner;

    /// <summary>
    /// Whether the effect shows a preview while this version is edited; each version keeps its
    /// own flag.
    /// </summary>
    protected bool m_isPreview;

    protected ShadowsHighlightsModel( NewShadowsHighlightsToolPanelDataSource owner )
    {
        m_owner = owner;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged( string propertyName )
    {
        PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
    }

    /// <summary>
    /// Every setting of the model goes to the effect through the owning panel.
    /// </summary>
    protected void OnParamsChanged()
    {
        m_owner.Update();
    }

    protected void OnShadowsStrengthChanged()
    {
        OnParamsChanged();
    }

    protected void OnShadowsRangeChanged()
    {
        OnParamsChanged();
    }

    protected void OnShadowsRadiusChanged()
    {
        OnParamsChanged();
    }

    protected void OnHighlightsStrengthChanged()
    {
        OnParamsChanged();
    }

    protected void OnHighlightsRangeChanged()
    {
        OnParamsChanged();
    }

    protected void OnHighlightsRadiusChanged()
    {
        OnParamsChanged();
    }

    protected void OnIsPreviewChanged()
    {
        OnParamsChanged();
    }
}
