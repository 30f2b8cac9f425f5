/*
 * Keeps strength and range for shadows and for highlights, plus a preview flag, with no radius
 * settings. Each setter ignores an equal value. Otherwise it stores the value, runs its On…Changed
 * hook, then raises a notification naming the property.
 */
namespace Velmelia.Interop.Persona.Data;

using System.Runtime.InteropServices;

public partial class V17ShadowsHighlightsModel
    : ShadowsHighlightsModel
{
    private double m_shadowsStrength;
    private double m_shadowsRange;
    private double m_highlightsStrength;
    private double m_highlightsRange;

    /// <summary>
    /// Passes the owning data source to the base; the four values start at 0.
    /// </summary>
    public V17ShadowsHighlightsModel(
        NewShadowsHighlightsToolPanelDataSource owner
        )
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
            // Plain double inequality: 0.5 over 0.5 does nothing, while NaN over NaN still fires
            // the hook and the notification.
            if( m_shadowsStrength != value )
            {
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


    public virtual bool IsPreview
    {
        // Marshals the bool as one unsigned byte, matching the flag's layout in
        // V16ShadowsHighlightsModel.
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
                // Stored before the hook so the hook reads the new flag.
                m_isPreview = value;
                this.OnIsPreviewChanged();
                this.OnPropertyChanged( "IsPreview" );
            }
        }
    }
}
