/*
 * Holds a field blur's radius as a double and its level and power as floats. Each setter stores a
 * changed value, runs its On...Changed hook and then raises PropertyChanged, and does nothing when
 * the value is unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data {
    public partial class FieldBlurToolPanelDataSource : global::Velmelia.Interop.Persona.Data.EffectToolPanelDataSource {

        public FieldBlurToolPanelDataSource(bool live) : base(live) { }

        double m_radius;

        public virtual double Radius {

            get { return m_radius; }
            
            set {

                if (!m_radius.Equals(value)) {

                    m_radius = value;

                    OnRadiusChanged();

                    OnPropertyChanged(nameof(Radius));

                }

            }
            
        }
	
	    float m_level;

        public virtual float Level {

            get { return m_level; }
            
            set {

                // float.Equals counts NaN as equal to NaN and 0f as equal to -0f, so neither a
                // repeated NaN nor a sign flip on zero notifies anyone.
                if (!m_level.Equals(value)) {

                    m_level = value;

                    OnLevelChanged();

                    OnPropertyChanged(nameof(Level));

                }

            }

        }
		
		float m_power;

        public virtual float Power {

            get { return m_power; }
            
            set {

                if (!m_power.Equals(value)) {

                    m_power = value;

                    OnPowerChanged();			

                    OnPropertyChanged(nameof(Power));

                }

            }

        }

    }

}
