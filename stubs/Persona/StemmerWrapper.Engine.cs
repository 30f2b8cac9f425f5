// Stands in for the native engine: the engine's stemmer reduces a word to its stem in the
// language it was made for. The stand-in stems nothing: a word comes back as it was given.

namespace Velmelia.Interop.Persona.Data
{
    public partial class StemmerWrapper
    {
        public string Stem(string word)
        {
            return word;
        }
    }
}
