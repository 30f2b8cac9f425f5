using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Arguments relating to a style attribute being changed
    /// </summary>
    public class StylePropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The title is set only by the constructor and never changes afterwards, so one instance
        /// describes a single change.
        /// </summary>
        private string m_title;

        /// <summary>
        /// Gets the title/name of the property that has changed
        /// Example: For the Edit:SetTitle command, the title would be "Edit:Title"
        /// Not all changes have specific classes that identify them and therefore this Title needs to be passed by the state
        /// </summary>
        public string Title => m_title;

        /// <summary>
        /// Initializes a new instance of the StylePropertyChangedEventArgs class
        /// </summary>
        /// <param name="title">Title of the change</param>
        public StylePropertyChangedEventArgs( string title )
        {
            // The title is stored as given, with no check, so a null or empty title reaches
            // handlers unchanged.
            m_title = title;
        }
    }
}
