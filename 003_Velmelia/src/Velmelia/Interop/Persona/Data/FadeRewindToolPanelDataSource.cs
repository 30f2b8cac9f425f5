/*
 * Holds a fade amount with change notification and, on update, resets the raster blend mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data {
    public partial class FadeRewindToolPanelDataSource : global::Velmelia.Interop.Persona.Data.EffectToolPanelDataSource {

        double m_fade;

        public virtual double Fade {

            get { return m_fade; }
            
            set {

                if (!m_fade.Equals(value)) {

                    m_fade = value;                    

                    OnFadeChanged();

                    OnPropertyChanged(nameof(Fade));

                }

            }
            
        }

        /// <summary>
        /// Each update forces RasterBlendMode back to Normal, so any other mode set on this panel
        /// lasts only until the next OnUpdate call.
        /// </summary>
        protected override void OnUpdate() {

            RasterBlendMode = Persona.RasterBlendMode.Normal;

        }

    }

}
