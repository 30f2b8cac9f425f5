// Stands in for the native engine: the half of the index dialogs' data source that reads the
// document's index (its topics, its language's stemmer, the selected text as a topic name, the
// character styles) and adds and edits topics, cross references and index marks. The engine is
// not here: the document holds no index, selection or style, so the lists come back empty and
// the changes reach no document.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class IndexDialogDataSource
    {
        /// <summary>
        /// The topics of the document's index, each with its parent.
        /// </summary>
        public IEnumerable<TopicModel> GetIndexTopics()
        {
            return new List<TopicModel>();
        }

        /// <summary>
        /// The stemmer of the index's language; the stand-in's document has no index language.
        /// </summary>
        public StemmerWrapper GetDocumentIndexStemmer()
        {
            return null;
        }

        /// <summary>
        /// The engine proposes the selected text as the topic name and hands back the selection it
        /// came from; the stand-in's document has no selection.
        /// </summary>
        public string GetTopicSuggestion(out DocumentSelection selection)
        {
            selection = null;
            return string.Empty;
        }

        public IEnumerable<ListCharacterStyle> GetCharacterStyles()
        {
            return new List<ListCharacterStyle>();
        }

        public string GetTopicSortBy(TopicModel topic)
        {
            return null;
        }

        /// <summary>
        /// The engine inserts a mark for the topic (the chosen one, or a new one of the typed name
        /// under the chosen or typed parent) at the selection, in the override style when given.
        /// </summary>
        public void InsertIndexMark(string topicName, TopicModel topic, string parentTopicName, TopicModel parent, ListCharacterStyle overrideStyle, DocumentSelection selection)
        {
        }

        public void AddTopic(string topicName, string parentTopicName, TopicModel parent, string sortBy, string crossReferenceName, TopicModel crossReference)
        {
        }

        public void EditTopic(TopicModel topic, string topicName, string parentTopicName, TopicModel parent, string sortBy, string crossReferenceName, TopicModel crossReference)
        {
        }

        public void AddCrossReference(TopicModel topic, string crossReferenceName, TopicModel crossReference)
        {
        }
    }
}
