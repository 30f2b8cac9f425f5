/*
 * Stores a blur radius for an effect tool panel, passing the live flag to the base, and on each
 * real radius change runs a hook, then raises PropertyChanged.
 */
using System;
using System.Windows.Threading;
namespace Velmelia.Interop.Persona.Data
{
public partial class GaussianBlurToolPanelDataSource: EffectToolPanelDataSource
{
            public GaussianBlurToolPanelDataSource(bool live) : base(live) { }

            private double m_radius;
     public virtual double Radius
    {
        get
        {
            return m_radius;
        }
        set
        {
            // Equals skips both notifications for a repeated value; unlike ==, it also treats NaN
            // as equal to NaN.
            if (!m_radius.Equals(value))
            {
                m_radius = value;
                OnRadiusChanged();
                OnPropertyChanged("Radius");
            }
        }
    }
  }
}
