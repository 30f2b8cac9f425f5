namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Holds only a display name for one colour profile entry shown in the preferences lists.
    /// </summary>
    public class ColourProfile
    {
        private string m_DisplayName;

        /// <summary>
        /// Gets/sets the display name of the ColourProfile
        /// </summary>
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

    }
}
