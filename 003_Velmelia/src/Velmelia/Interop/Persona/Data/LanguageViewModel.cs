namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A language offered in a preferences list. Two entries for the same language code are equal,
    /// so a selection can be found again in a list built afresh.
    /// </summary>
    public class LanguageViewModel
    {
        private readonly string m_code;
        private readonly string m_name;

        public LanguageViewModel(string code, string name)
        {
            m_code = code;
            m_name = name;
        }

        /// <summary>
        /// The language code, such as "en-GB".
        /// </summary>
        public string Code => m_code;

        /// <summary>
        /// The name shown for the language.
        /// </summary>
        public string Name => m_name;

        public override bool Equals(object obj)
        {
            LanguageViewModel other = obj as LanguageViewModel;
            return other != null && string.Equals(m_code, other.m_code, System.StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return m_code != null ? System.StringComparer.OrdinalIgnoreCase.GetHashCode(m_code) : 0;
        }

        public override string ToString()
        {
            return m_name ?? m_code ?? string.Empty;
        }
    }
}
