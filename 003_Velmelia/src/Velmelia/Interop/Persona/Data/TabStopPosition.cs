using System;

namespace Velmelia.Interop.Persona.Data
{
	#region TabStopPosition
    /// <summary>
    /// Info regarding a tab stop.
    /// </summary>
    public class TabStopPosition
    {
        string m_text;
        /// <summary>
        /// Not checked against the text length, so it may be negative or past the end.
        /// </summary>
        int m_index;

        /// <summary>
        /// Default initialisation constructor.
        /// </summary>
        /// <param name="text">The text to insert.</param>
        /// <param name="index">The index after which to label it.</param>
        public TabStopPosition(string text, int index)
        {
            m_text = text;
            // Both values are stored as given; an empty or null text is kept unchanged.
            m_index = index;
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public virtual string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        /// <summary>
        /// Gets or sets the index after which to insert.
        /// </summary>
        public virtual int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

    }
    #endregion

}
