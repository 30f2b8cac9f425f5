using System;
using System.Linq;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// The document's index topics as suggestions for the last part of a topic name (the leaf):
    /// after Filter, the topics whose own label starts with the text, or has the same stems as it
    /// (so "Dogs" finds "dog" in the index's language), ignoring case. A suggestion reads as the
    /// topic's own label.
    /// </summary>
    public class TopicLeafSuggestions : TopicSuggestions
    {
        /// <summary>
        /// The stemmer of the index's language; without one, words are compared as they are.
        /// </summary>
        public StemmerWrapper Stemmer { get; set; }

        protected override bool Matches(TopicModel topic, string text)
        {
            string label = topic.Label;
            if (string.IsNullOrEmpty(label))
            {
                return false;
            }
            return label.StartsWith(text, StringComparison.CurrentCultureIgnoreCase) ||
                string.Equals(GetStems(label), GetStems(text), StringComparison.CurrentCultureIgnoreCase);
        }

        public override string GetItemText(object value)
        {
            return (value as SuggestionViewModel)?.Source.Label;
        }

        /// <summary>
        /// The stems of the words of the text, one space apart.
        /// </summary>
        private string GetStems(string text)
        {
            var words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(" ", Stemmer == null ? words : words.Select(word => Stemmer.Stem(word)));
        }
    }
}
