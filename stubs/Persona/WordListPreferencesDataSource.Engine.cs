// Stands in for the native engine: the half of the word list preferences pages' data source (the
// abbreviations, the title case exceptions) that reads the engine's lists (the user's and the
// factory one) and hands each changed list back to the engine, which uses it as text is cased and
// keeps it. The engine is not here: it has no factory words, and it keeps the list of each page
// that it is given for as long as the program runs.
using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public abstract partial class WordListPreferencesDataSource
    {
        private static readonly Dictionary<Type, List<string>> s_kept = new Dictionary<Type, List<string>>();

        private IEnumerable<string> ReadWords()
        {
            return s_kept.TryGetValue(GetType(), out List<string> words) ? words : new List<string>();
        }

        private IEnumerable<string> ReadFactoryWords()
        {
            return new List<string>();
        }

        private void WriteWords(IEnumerable<string> words)
        {
            s_kept[GetType()] = new List<string>(words);
        }
    }
}
