using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// The document's index topics as suggestions for a typed topic name: after Filter, the
    /// topics whose full name (with its parents) holds the text, ignoring case; every topic for
    /// an empty text. Each suggestion is a <see cref="SuggestionViewModel"/> and reads as the
    /// topic's full name.
    /// </summary>
    public class TopicSuggestions : ISuggestionsSource
    {
        private IEnumerable<TopicModel> topics = Enumerable.Empty<TopicModel>();
        private List<SuggestionViewModel> filtered = new List<SuggestionViewModel>();

        public IEnumerable<TopicModel> Topics
        {
            get { return topics; }
            set
            {
                topics = value ?? Enumerable.Empty<TopicModel>();
                Filter(string.Empty);
            }
        }

        public void Filter(string text)
        {
            filtered = Topics
                .Where(topic => string.IsNullOrEmpty(text) || Matches(topic, text))
                .Select(topic => new SuggestionViewModel(topic))
                .ToList();
        }

        protected virtual bool Matches(TopicModel topic, string text)
        {
            string name = topic.GetNameWithParents();
            return name != null && name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        public virtual string GetItemText(object value)
        {
            return (value as SuggestionViewModel)?.Source.GetNameWithParents();
        }

        public bool Any()
        {
            return filtered.Count > 0;
        }

        public IEnumerator GetEnumerator()
        {
            return filtered.GetEnumerator();
        }
    }
}
