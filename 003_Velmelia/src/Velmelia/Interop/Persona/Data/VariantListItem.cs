namespace Velmelia.Interop.Persona.Data
{
    #region VariantListItem
    /// <summary>
    /// Class to contain text variants.
    /// </summary>
    public class VariantListItem
    {
        private string         m_name;
        private bool?          m_state;
        /// <summary>
        /// Receives every state change, so it must be set before State is assigned.
        /// </summary>
        private TextStyleVariants m_parent;
        private uint           m_tag;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public virtual bool? State
        {
            get
            {
                return m_state;
            }
            set
            {
                // Lifted comparison: null, true and false are three distinct states, so moving
                // from null to false still notifies.
                if( m_state != value )
                {
                    m_state = value;

                    // create notification
                    m_parent.OnVariantChanged( this );
                }
            }
        }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        public virtual uint Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name of the variant.</param>
        /// <param name="state">The state of the variant.</param>
        public VariantListItem(TextStyleVariants parent, string name, bool? state, uint tag)
        {
            m_parent = parent;
            m_name = name;
            // Set directly so that construction raises no change notification.
            m_state = state;
            m_tag = tag;
        }

        /// <summary>
        /// Notifies the parent that the state has changed.
        /// </summary>
        public void OnStateChanged()
        {
            // Notifies even when the state has not changed, for callers that changed it elsewhere.
            m_parent.OnVariantChanged( this );
        }
    }
    #endregion

}
