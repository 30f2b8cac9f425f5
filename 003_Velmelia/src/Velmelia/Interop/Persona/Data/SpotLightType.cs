using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// This class inherits from DirectionalLightType and exposes light type spot specific properties
	/// </summary>
    public class SpotLightType : DirectionalLightType
    {
        #region Private/protected data members

        /// <summary>
        /// The outer cone
        /// </summary>
        protected double m_outerCone;

        /// <summary>
        /// The inner cone
        /// </summary>
        protected double m_innerCone;
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the outer cone
        /// </summary>
        /// <value>
        /// The outer cone
        /// </value>
        public virtual double OuterCone
        {
            get
            {
                return m_outerCone;
            }
            set
            {
                // An exact double comparison; any different value, however small the difference,
                // counts as a change and notifies the parent.
                if (m_outerCone != value)
                {
                    m_outerCone = value;
                    // Notifies the parent before raising PropertyChanged, following the same order
                    // as the azimuth and elevation setters.
                    OnOuterConeChanged();
                    OnPropertyChanged("OuterCone");
                }
            }
        }

        /// <summary>
        /// Gets or sets the inner cone
        /// </summary>
        /// <value>
        /// The inner cone
        /// </value>
        public virtual double InnerCone
        {
            get
            {
                return m_innerCone;
            }
            set
            {
                if (m_innerCone != value)
                {
                    m_innerCone = value;
                    // Nothing here checks the inner cone against the outer cone; each value is
                    // stored and reported on its own.
                    OnInnerConeChanged();
                    OnPropertyChanged("InnerCone");
                }
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Called after the outer cone changes
        /// </summary>
        protected void OnOuterConeChanged()
        {
            // Cone changes report to the parent with the same arguments as angle changes, so the
            // parent cannot tell which value moved.
            m_parent.OnLightChanged(false, IsPreview);
            // Keeps this object alive until OnLightChanged has finished with it.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Called after the inner cone changes
        /// </summary>
        protected void OnInnerConeChanged()
        {
            m_parent.OnLightChanged(false, IsPreview);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
