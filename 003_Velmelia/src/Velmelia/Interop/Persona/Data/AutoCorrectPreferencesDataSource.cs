using System;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source behind the auto-correct preferences page: the rules that typing follows, the
    /// list of text replacements and the original and replacement being edited.
    /// </summary>
    public partial class AutoCorrectPreferencesDataSource : DataSource
    {
        public AutoCorrectPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // A failure while reading the rules and replacements releases what the base
            // constructor set up before the exception goes on.
            try
            {
                m_rules = new ObservableCollection<AutoCorrectRule>();
                m_pairs = new ObservableCollection<AutoCorrectPairViewModel>();
                m_editingOriginal = string.Empty;
                m_editingReplacement = string.Empty;

                Update();
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The auto-correct rules.
        /// </summary>
        public ObservableCollection<AutoCorrectRule> Rules
        {
            get { return m_rules; }
        }

        /// <summary>
        /// The text replacements, in the order they were added.
        /// </summary>
        public ObservableCollection<AutoCorrectPairViewModel> Pairs
        {
            get { return m_pairs; }
        }

        /// <summary>
        /// The original text being edited.
        /// </summary>
        public string EditingOriginal
        {
            get { return m_editingOriginal; }
            set
            {
                if (m_editingOriginal != value)
                {
                    m_editingOriginal = value;
                    OnPropertyChanged("EditingOriginal");
                    OnPropertyChanged("CanAdd");
                }
            }
        }

        /// <summary>
        /// The replacement text being edited.
        /// </summary>
        public string EditingReplacement
        {
            get { return m_editingReplacement; }
            set
            {
                if (m_editingReplacement != value)
                {
                    m_editingReplacement = value;
                    OnPropertyChanged("EditingReplacement");
                    OnPropertyChanged("CanAdd");
                }
            }
        }

        /// <summary>
        /// True when the edited pair can be added: it has an original, and the list does not hold
        /// that original (in any case) with the same replacement already.
        /// </summary>
        public bool CanAdd
        {
            get
            {
                if (string.IsNullOrEmpty(m_editingOriginal))
                {
                    return false;
                }

                int index = IndexOf(m_editingOriginal);
                return index < 0 || m_pairs[index].Replacement != (m_editingReplacement ?? string.Empty);
            }
        }

        /// <summary>
        /// Changes in this page never need a restart before they take effect.
        /// </summary>
        public bool RequiresRestart()
        {
            return false;
        }

        public void SetEditingOriginal(string text)
        {
            EditingOriginal = text;
        }

        public void SetEditingReplacement(string text)
        {
            EditingReplacement = text;
        }

        /// <summary>
        /// Makes the original text be replaced by the replacement: the pair for the same original
        /// (in any case) is replaced, or a new pair is added. An empty original is ignored.
        /// </summary>
        public void SetReplacement(string original, string replacement)
        {
            if (string.IsNullOrEmpty(original))
            {
                return;
            }

            AutoCorrectPairViewModel pair = new AutoCorrectPairViewModel(original, replacement ?? string.Empty);
            int index = IndexOf(original);
            if (index >= 0)
            {
                m_pairs[index] = pair;
            }
            else
            {
                m_pairs.Add(pair);
            }

            OnReplacementSet(pair.Original, pair.Replacement);
            OnPropertyChanged("CanAdd");
        }

        /// <summary>
        /// Removes the pair for the original text (in any case), if the list holds one.
        /// </summary>
        public void Delete(string original)
        {
            int index = IndexOf(original);
            if (index < 0)
            {
                return;
            }

            string removed = m_pairs[index].Original;
            m_pairs.RemoveAt(index);

            OnReplacementDeleted(removed);
            OnPropertyChanged("CanAdd");
        }

        private int IndexOf(string original)
        {
            if (original == null)
            {
                return -1;
            }

            for (int i = 0; i < m_pairs.Count; i++)
            {
                if (string.Equals(m_pairs[i].Original, original, StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }

        private ObservableCollection<AutoCorrectRule> m_rules;
        private ObservableCollection<AutoCorrectPairViewModel> m_pairs;
        private string m_editingOriginal;
        private string m_editingReplacement;
    }
}
