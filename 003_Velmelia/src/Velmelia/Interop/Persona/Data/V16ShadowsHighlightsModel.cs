/*
 * Stores six shadow and highlight settings (strength, range and radius for each) plus a preview
 * flag, for a model tied to a shadows/highlights data source. Each setter compares the new value
 * with the stored one. Only when they differ does it store the value, run the matching On…Changed
 * hook and raise a notification carrying the property name. Setting an equal value does nothing,
 * so no hook runs and no notification fires.
 */
namespace Velmelia.Interop.Persona.Data;

using System.Runtime.InteropServices;

public partial class V16ShadowsHighlightsModel : ShadowsHighlightsModel
{
    private double m_shadowsStrength;
    private double m_shadowsRange;
    private double m_shadowsRadius;
    private double m_highlightsStrength;
    private double m_highlightsRange;
    private double m_highlightsRadius;

    /// <summary>
    /// The owner is handed to the base class. No field here is set, so all six values start at 0.
    /// </summary>
    public V16ShadowsHighlightsModel( NewShadowsHighlightsToolPanelDataSource owner )
        : base( owner )
    {
    }

    public virtual double ShadowsStrength
    {
        get
        {
            return m_shadowsStrength;
        }
        set
        {
            // Because this is plain double inequality, assigning NaN when NaN is already stored
            // still counts as a change and fires both calls, while 0.5 over 0.5 does not.
            if( m_shadowsStrength != value )
            {
                // The field is updated before the hook and the notification so that both see the
                // new value.
                m_shadowsStrength = value;
                this.OnShadowsStrengthChanged();
                this.OnPropertyChanged( "ShadowsStrength" );
            }
        }
    }


    public virtual double ShadowsRange
    {
        get
        {
            return m_shadowsRange;
        }
        set
        {
            if( m_shadowsRange != value )
            {
                m_shadowsRange = value;
                this.OnShadowsRangeChanged();
                this.OnPropertyChanged( "ShadowsRange" );
            }
        }
    }


    public virtual double ShadowsRadius
    {
        get
        {
            return m_shadowsRadius;
        }
        set
        {
            if( m_shadowsRadius != value )
            {
                m_shadowsRadius = value;
                this.OnShadowsRadiusChanged();
                this.OnPropertyChanged( "ShadowsRadius" );
            }
        }
    }


    public virtual double HighlightsStrength
    {
        get
        {
            return m_highlightsStrength;
        }
        set
        {
            if( m_highlightsStrength != value )
            {
                m_highlightsStrength = value;
                this.OnHighlightsStrengthChanged();
                this.OnPropertyChanged( "HighlightsStrength" );
            }
        }
    }


    public virtual double HighlightsRange
    {
        get
        {
            return m_highlightsRange;
        }
        set
        {
            if( m_highlightsRange != value )
            {
                m_highlightsRange = value;
                this.OnHighlightsRangeChanged();
                this.OnPropertyChanged( "HighlightsRange" );
            }
        }
    }


    public virtual double HighlightsRadius
    {
        get
        {
            return m_highlightsRadius;
        }
        set
        {
            if( m_highlightsRadius != value )
            {
                m_highlightsRadius = value;
                this.OnHighlightsRadiusChanged();
                this.OnPropertyChanged( "HighlightsRadius" );
            }
        }
    }


    public virtual bool IsPreview
    {
        // U1 marshals the bool as a single unsigned byte, 1 for true and 0 for false, in both
        // directions.
        [return: MarshalAs( UnmanagedType.U1 )]
        get
        {
            return m_isPreview;
        }
        [param: MarshalAs( UnmanagedType.U1 )]
        set
        {
            if( m_isPreview != value )
            {
                m_isPreview = value;
                this.OnIsPreviewChanged();
                this.OnPropertyChanged( "IsPreview" );
            }
        }
    }
}
