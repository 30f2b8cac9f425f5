/*
 * Pairs a display title with a sync status indicator mode value. Both are fixed by the constructor
 * and read back through virtual get-only properties that subclasses can override.
 */
using System;
using System.Xml.Serialization;

using Affinity.CloudServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Object containing information about sync status indicator mode choices.
    /// </summary>
    public class SyncStatusIndicatorModeItem
    {
        private string m_title;
        private SyncStatusIndicatorMode m_value;

        /// <summary>
        /// Neither argument is checked, so a null title is stored and returned as is.
        /// </summary>
        public SyncStatusIndicatorModeItem(string title, SyncStatusIndicatorMode value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual SyncStatusIndicatorMode Value
        {
            get { return m_value; }
        }
    }
}
