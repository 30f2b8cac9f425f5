/*
 * Holds the active shadows/highlights version number and returns the model stored at that position
 * in its list. Setting a different version runs a change hook, then raises a property-change
 * notification.
 */
namespace Velmelia.Interop.Persona.Data;

using System.Collections.Generic;

public partial class NewShadowsHighlightsToolPanelDataSource
    : EffectToolPanelDataSource
{
    public enum ToolVersion
    {
        Original = 0,
        Default = 1
    }
#pragma warning disable 1591
    int m_version;
    List<ShadowsHighlightsModel> m_models;
#pragma warning restore 1591

    public virtual int Version
    {
        get
        {
            return m_version;
        }
        set
        {
            if( m_version != value )
            {
                m_version = value;
                this.OnVersionChanged();
                this.OnPropertyChanged( "Version" );
            }
        }
    }
    
    public ShadowsHighlightsModel SelectedVersion
    {
        get
        {
            // The version doubles as the list index, so Version 1 returns m_models[1]; a version
            // outside the list's bounds throws from the indexer.
            ShadowsHighlightsModel result = m_models[ m_version ];
            System.GC.KeepAlive( this );
            return result;
        }
    }
}
