using System;
using System.Collections.ObjectModel;
using System.Linq;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind a preferences page that edits a list of words the engine keeps (the abbreviations,
    /// the title case exceptions): the list as the engine gives it, a word added once in any case,
    /// a word deleted, and the engine's factory list put back. Every change is handed to the engine.
    /// </summary>
    public abstract partial class WordListPreferencesDataSource : DataSource
    {
        private readonly ObservableCollection<string> m_words;

        protected WordListPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            m_words = new ObservableCollection<string>(ReadWords());
            AddCommand = new DelegateCommand(word => Add(word as string));
            DeleteCommand = new DelegateCommand(word => Delete(word as string));
            ResetCommand = new DelegateCommand(param => Reset());
        }

        public ObservableCollection<string> Words => m_words;

        public DelegateCommand AddCommand { get; }

        public DelegateCommand DeleteCommand { get; }

        public DelegateCommand ResetCommand { get; }

        /// <summary>
        /// Adds the word, trimmed, unless it is empty or the list holds it already in any case.
        /// </summary>
        public void Add(string word)
        {
            word = word?.Trim();
            if (string.IsNullOrEmpty(word) || m_words.Any(w => string.Equals(w, word, StringComparison.CurrentCultureIgnoreCase)))
            {
                return;
            }
            m_words.Add(word);
            WriteWords(m_words);
        }

        public void Delete(string word)
        {
            if (word != null && m_words.Remove(word))
            {
                WriteWords(m_words);
            }
        }

        /// <summary>
        /// The engine's own list replaces the user's.
        /// </summary>
        public void Reset()
        {
            m_words.Clear();
            foreach (string word in ReadFactoryWords())
            {
                m_words.Add(word);
            }
            WriteWords(m_words);
        }

        /// <summary>
        /// Returns true if an existing panel requires restart when closed.
        /// </summary>
        public bool RequiresRestart()
        {
            // Changes in these pages never need a restart before they take effect.
            return false;
        }
    }
}
