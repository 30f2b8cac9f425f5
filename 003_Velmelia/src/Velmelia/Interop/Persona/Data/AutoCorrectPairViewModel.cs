
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One text replacement of the auto-correct list: the typed original and what replaces it.
    /// </summary>
    public class AutoCorrectPairViewModel
    {
        private readonly string m_original;
        private readonly string m_replacement;

        public AutoCorrectPairViewModel(string original, string replacement)
        {
            m_original = original;
            m_replacement = replacement;
        }

        public string Original => m_original;

        public string Replacement => m_replacement;
    }
}
