/*
 * Holds the lens blur settings (radius, blade count, curvature and three bloom values) as
 * change-notifying properties for a tool panel. Each setter stores the new value only when it
 * differs from the current one. It then calls that property's own change hook, and after that
 * raises the property-changed notification with the property's name, so the hook and listeners run
 * only on a real change. The constructor passes its flag to the base class unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
   public partial class LensBlurToolPanelDataSource : EffectToolPanelDataSource
   {
      public LensBlurToolPanelDataSource(bool live) : base(live) { }

      private double m_radius;
      private int m_blades;
      private double m_curvature;
      private double m_bloomThreshold;
      private double m_bloomFactor;
      private double m_bloomColour;

      public virtual double Radius
      {
         get
         {
            return m_radius;
         }

         set
         {
            // double.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN twice gives no
            // second notification. Setting 2.5 when 2.5 is already stored does nothing.
            if (!m_radius.Equals(value))
            {
               m_radius = value;

               // The hook runs before listeners are notified, and both see the new value already
               // stored.
               this.OnRadiusChanged();
               // The string must match the property name exactly, or bindings keyed on "Radius"
               // will not refresh.
               this.OnPropertyChanged("Radius");
            }
         }
      }

      public virtual int Blades
      {
         get
         {
            return m_blades;
         }

         set
         {
            // The check is an integer comparison, so setting 6 over 6 is skipped, while setting 6
            // over 5 stores the value and notifies.
            if (!m_blades.Equals(value))
            {
               m_blades = value;

               this.OnBladesChanged();
               this.OnPropertyChanged("Blades");
            }
         }
      }

      public virtual double Curvature
      {
         get
         {
            return m_curvature;
         }

         set
         {
            if (!m_curvature.Equals(value))
            {
               m_curvature = value;

               this.OnCurvatureChanged();
               this.OnPropertyChanged("Curvature");
            }
         }
      }

      public virtual double BloomThreshold
      {
         get
         {
            return m_bloomThreshold;
         }

         set
         {
            if (!m_bloomThreshold.Equals(value))
            {
               m_bloomThreshold = value;

               this.OnBloomThresholdChanged();
               this.OnPropertyChanged("BloomThreshold");
            }
         }
      }

      public virtual double BloomFactor
      {
         get
         {
            return m_bloomFactor;
         }

         set
         {
            if (!m_bloomFactor.Equals(value))
            {
               m_bloomFactor = value;

               this.OnBloomFactorChanged();
               this.OnPropertyChanged("BloomFactor");
            }
         }
      }

      public virtual double BloomColour
      {
         get
         {
            return m_bloomColour;
         }

         set
         {
            if (!m_bloomColour.Equals(value))
            {
               m_bloomColour = value;

               this.OnBloomColourChanged();
               this.OnPropertyChanged("BloomColour");
            }
         }
      }
   }
}
