/*
 * Defines the Bevel Emboss entry of the Effects Gallery. The constructor passes the compact flag
 * to the base item and fills Params with a short or full set of parameter objects, each owned by
 * this item. GetEffectType reports the effect as Bevel.
 */
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Class representing the "Bevel Emboss" option in the Effects Gallery
    /// </summary>
    public class EffectsDataSourceItemBevelEmboss : EffectsDataSourceItemBase4
    {

        public
        EffectsDataSourceItemBevelEmboss(
            EffectsDataSource		parent,
            string					title,
            [MarshalAs( UnmanagedType.U1 )]
            bool					compact
            )
            :
            base( parent, title, compact, false, 0 )
        {
            // Compact mode gets just two parameters, opacity and radius. Full mode gets seven, in
            // the order added below.
            if( compact )
            {
                Params.Add( new EffectsDataSourceItemOpacityParam( this ) );
                Params.Add( new EffectsDataSourceItemRadiusParam( this ) );
            }
            else
            {
                Params.Add( new EffectsDataSourceItemBevelTypeParam( this ) );
                Params.Add( new EffectsDataSourceItemRadiusDepthParam( this ) );
                Params.Add( new EffectsDataSourceItemSoftenParam( this ) );
                // Of these parameters, only the profile is created with predefined curves enabled.
                Params.Add( new EffectsDataSourceItemProfileParam( this, hasPredefinedCurves: true ) );
                Params.Add( new EffectsDataSourceItemDirectionParam( this ) );
                Params.Add( new EffectsDataSourceItemHighlightColourParam( this ) );
                Params.Add( new EffectsDataSourceItemShadowColourParam( this ) );
            }
            // GC.KeepAlive keeps this object reachable until the constructor ends.
            System.GC.KeepAlive( this );
        }

        public override FilterEffectsChangedNotification.EffectType
            GetEffectType()
        {
            return FilterEffectsChangedNotification.EffectType.Bevel;
        }

    }
}
