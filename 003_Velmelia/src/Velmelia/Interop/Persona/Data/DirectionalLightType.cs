using System;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// This class inherits from LightType and exposes light type directional specific properties
	/// </summary>
    public class DirectionalLightType : LightType
    {
        #region Private/protected data members

        /// <summary>
        /// The azimuth
        /// </summary>
        protected double m_azimuth;

        /// <summary>
        /// The elevation
        /// </summary>
        protected double m_elevation;
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the azimuth
        /// </summary>
        /// <value>
        /// The azimuth
        /// </value>
        public virtual double Azimuth
        {
            get
            {
                return m_azimuth;
            }
            set
            {
                // The equality test stops the parent and bindings from being notified when a value
                // is set again unchanged.
                if (m_azimuth != value)
                {
                    m_azimuth = value;
                    // The parent is told before PropertyChanged is raised, so any handler reading
                    // the panel sees the light update already started.
                    OnAzimuthChanged();
                    OnPropertyChanged("Azimuth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the elevation
        /// </summary>
        /// <value>
        /// The elevation
        /// </value>
        public virtual double Elevation
        {
            get
            {
                return m_elevation;
            }
            set
            {
                if (m_elevation != value)
                {
                    m_elevation = value;
                    OnElevationChanged();
                    OnPropertyChanged("Elevation");
                }
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Called after the azimuth changes
        /// </summary>
        protected void OnAzimuthChanged()
        {
            // The first argument is false on every angle change; the preview flag is passed
            // through from IsPreview.
            m_parent.OnLightChanged(false, IsPreview);
            // Keeps this object reachable until the parent call returns, so it cannot be finalized
            // while native code still uses it.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Called after the elevation changes
        /// </summary>
        protected void OnElevationChanged()
        {
            m_parent.OnLightChanged(false, IsPreview);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
