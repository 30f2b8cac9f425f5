/*
 * Event argument that carries the name of a shared settings group that changed. The name is set
 * once by the constructor and exposed read-only.
 */
using System;

namespace Velmelia.Interop.Persona.Settings
{
    public class SharedSettingsChangedEventArgs : EventArgs
    {
        #region Fields

        private string m_settingsName;
        #endregion

        #region Properties

        public string SettingsName
        {
            get { return m_settingsName; }
        }
        #endregion

        #region Methods

        public SharedSettingsChangedEventArgs(string settingsName)
        {
            // Stored exactly as given with no null check, so SettingsName can return null.
            m_settingsName = settingsName;
        }
        #endregion
    }
}
