using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A text style listed in the table of contents settings; it tells when the user edits it.
    /// </summary>
    public class TextStyleTocEntryViewModel
    {
        /// <summary>
        /// Raised when the user has edited the entry.
        /// </summary>
        public event EventHandler Edited;
    }
}
