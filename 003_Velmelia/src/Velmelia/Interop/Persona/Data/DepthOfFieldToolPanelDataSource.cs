/*
 * Holds four depth-of-field settings, three doubles and an integer mode. Each setter acts only on
 * a real change: it stores the value, runs the matching On...Changed hook, then raises
 * PropertyChanged. Hook code therefore sees the new value before bound listeners are told.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data {
    public partial class DepthOfFieldToolPanelDataSource : global::Velmelia.Interop.Persona.Data.EffectToolPanelDataSource {

        public DepthOfFieldToolPanelDataSource(bool live) : base(live) { }

        double m_radius;
        double m_vibrance;
        double m_clarity;
        int m_mode;

        public virtual double Radius {

            get { return m_radius; }
            
            set {

                // double.Equals treats NaN as equal to NaN, so assigning NaN a second time fires
                // nothing; 0.0 and -0.0 also count as equal.
                if (!m_radius.Equals(value)) {

                    m_radius = value;

                    OnRadiusChanged();

                    OnPropertyChanged(nameof(Radius));

                }

            }
            
        }

        public virtual double Vibrance {

            get { return m_vibrance; }
            
            set {

                if (!m_vibrance.Equals(value)) {

                    m_vibrance = value;

                    OnVibranceChanged();

                    OnPropertyChanged(nameof(Vibrance));

                }

            }

        }       

        public virtual double Clarity {

            get { return m_clarity; }
            
            set {

                if (!m_clarity.Equals(value)) {

                    m_clarity = value;

                    OnClarityChanged();

                    OnPropertyChanged(nameof(Clarity));

                }

            }

        }

        public virtual int Mode {

            get { return m_mode; }
            
            set {

                // Mode is compared with plain integer inequality, unlike the double properties.
                if (m_mode != value) {

                    m_mode = value;

                    OnModeChanged();

                    OnPropertyChanged(nameof(Mode));

                }

            }

        }

    }

}
