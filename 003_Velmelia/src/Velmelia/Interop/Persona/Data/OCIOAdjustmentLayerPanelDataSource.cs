/*
 * Backs the OCIO transform adjustment layer panel. It exposes lists of source and destination
 * names and the selected index into each. Whenever either index actually changes, it calls
 * SendCommand before raising the property-changed notification.
 */
using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    ///     Data source backing the OCIO adjustment layer tool panel.
    /// </summary>
    public class OCIOAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
    {
        private List<string> m_sources;
        private List<string> m_destinations;
        private int m_currentSourceIndex;
        private int m_currentDestinationIndex;

        /// <summary>
        /// Exposed as IReadOnlyList, so callers can read entries by index but cannot add or remove
        /// them through this property.
        /// </summary>
        public virtual IReadOnlyList<string> Sources
        {
            get { return m_sources; }
        }

        public virtual IReadOnlyList<string> Destinations
        {
            get { return m_destinations; }
        }

        /// <summary>
        /// The setter accepts any int; nothing here checks it against the length of Sources.
        /// </summary>
        public virtual int CurrentSourceIndex
        {
            get
            {
                return this.m_currentSourceIndex;
            }
            set
            {
                if (!object.Equals(this.m_currentSourceIndex, value))
                {
                    this.m_currentSourceIndex = value;
                    // The command is sent before the notification, so listeners run only after
                    // SendCommand has returned.
                    this.SendCommand();
                    this.OnPropertyChanged("CurrentSourceIndex");
                }
            }
        }

        public virtual int CurrentDestinationIndex
        {
            get
            {
                return this.m_currentDestinationIndex;
            }
            set
            {
                // Same guard as the source index: setting the current value sends no command.
                if (!object.Equals(this.m_currentDestinationIndex, value))
                {
                    this.m_currentDestinationIndex = value;
                    this.SendCommand();
                    this.OnPropertyChanged("CurrentDestinationIndex");
                }
            }
        }

        /// <summary>
        /// Tells the base class that this layer is an OCIO transform adjustment.
        /// </summary>
        protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
        {
            return CommonPropertyCollections.AdjustmentIndex.Value.OCIOTransform;
        }

        private void OnCurrentSourceIndexChanged()
        {
            this.SendCommand();
        }

        private void OnCurrentDestinationIndexChanged()
        {
            this.SendCommand();
        }
    }
}
