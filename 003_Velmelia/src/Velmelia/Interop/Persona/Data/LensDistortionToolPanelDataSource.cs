/*
 * Holds one lens distortion value for a tool panel. Its setter changes state only when the value
 * differs, then calls the distortion hook and raises property-changed for "Distortion".
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
   public partial class LensDistortionToolPanelDataSource : EffectToolPanelDataSource
   {
      public LensDistortionToolPanelDataSource(bool live) : base(live) { }

      private double m_distortion;

      public virtual double Distortion
      {
         get
         {
            return m_distortion;
         }

         set
         {
            // Here NaN counts as equal to NaN.
            if (!m_distortion.Equals(value))
            {
               m_distortion = value;

               this.OnDistortionChanged();
               this.OnPropertyChanged("Distortion");
            }
         }
      }
   }
}
