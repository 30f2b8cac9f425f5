using System;
using System.ComponentModel;
using Kernel;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Represents an instance of a font that this application may reference.
    /// </summary>
    public partial class ManagedFont : INotifyPropertyChanged
    {
		/// <summary>
		/// Whether this Font is missing
		/// </summary>
		protected bool m_isMissing = false;


        /// <summary>
        /// Whether this Font has any missing characters.
        /// </summary>
        protected bool m_hasMissingCharacters = false;

        /// <summary>
        /// Stays null until a type is known, and while it is null IsTrueType, IsOpenType and
        /// IsVariable all return false.
        /// </summary>
        protected FontType? m_type = null;

        /// <summary>
        /// This font's native pointer.
        /// </summary>
        protected unsafe Font* m_pFont = null;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Gets a value indicating whether this font is truetype.
        /// </summary>
        /// <value>true if this font is truetype; otherwise, false.</value>
        public bool IsTrueType
        {
            // Marshals the result as a single byte so native callers read a one-byte bool.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Type == FontType.TrueType; }
        }

        /// <summary>
        /// Gets a value indicating whether this font is openType.
        /// </summary>
        /// <value>true if this font is openType; otherwise, false.</value>
        public bool IsOpenType
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Type == FontType.OpenType; }
        }

        /// <summary>
        /// Gets a value indicating whether this font is variable.
        /// </summary>
        /// <value>true if this font is variable; otherwise, false.</value>
        public bool IsVariable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Type == FontType.Variable; }
        }

		/// <summary>
		/// Returns true if this font has missing characters.
		/// </summary>
		public bool HasMissingCharacters
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_hasMissingCharacters; }
			// Takes the incoming value as a one-byte bool to match the native side.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_hasMissingCharacters = value;
				// Bound views show the missing-character state through DecoratedName, so that name
				// is raised rather than this property's own. It is raised on every set, even when
				// the value is unchanged.
				OnPropertyChanged("DecoratedName");
			}

		}
		/// <summary>
		/// Returns the Font Family Name of the font
		/// </summary>
		internal virtual unsafe string FamilyName
		{
			get
			{
                // Reads through the parent family record, so both m_pFont and its m_pParent must
                // be non-null and still owned by the engine while this runs.
                string r = VelmeliaGUI.MashStringFromStringResource(m_pFont->m_pParent->m_fontFamilyName);
				// Keeps this wrapper reachable until the native read completes, so it cannot be
				// collected mid-read while its pointer is still in use.
				GC.KeepAlive(this);
				return r;
			}
		}
		/// <summary>
		/// Returns the PostScript Name of the font
		/// </summary>
		internal virtual unsafe string PostscriptName
		{
			get
			{
				// Dereferences the native font directly, so m_pFont must be non-null and still
				// valid here.
				string r = VelmeliaGUI.MashStringFromStringResource(m_pFont->m_postScriptName);
				GC.KeepAlive(this);
				return r;
			}
		}
		/// <summary>
		/// Returns true if this font cannot be found in the application and is therefore considered missing.
		/// </summary>
        internal bool IsMissing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isMissing; }
        }
    }
}
