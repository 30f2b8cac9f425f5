// Stands in for the native engine: the half of the index page's data source that reads the
// document's index topics and marks into the page's tree, changes the topics (rename, delete,
// move, link), inserts and updates the index and its marks, and finds a topic in the text. The
// engine is not here: a document holds no index, topic or mark, so the tree stays empty, nothing
// is found, and the changes reach no document.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class IndexPageDataSource
    {
        void FillTopics(EntryModel root)
        {
        }

        public void Delete(IEnumerable<EntryModel> entries)
        {
        }

        public void RenameTopic(TopicModel topic, string name)
        {
        }

        /// <summary>
        /// The engine moves the entries under the target topic, or links them to it (a cross
        /// reference) when link is true.
        /// </summary>
        public void Drop(IEnumerable<EntryModel> entries, EntryModel target, bool link)
        {
        }

        public void InsertIndexMark(TopicModel topic)
        {
        }

        public void BringItemIntoView(IndexMarkModel mark)
        {
        }

        public void BeginFind(TopicModel topic)
        {
        }

        public void EndFind()
        {
        }

        public void ShowFindResult(FindResultViewModel result)
        {
        }

        public void ToggleMark(FindResultViewModel result)
        {
        }

        /// <summary>
        /// The engine answers whether the document of the tool's story already holds an index;
        /// the stand-in's documents hold none.
        /// </summary>
        public static bool ContainsIndex(Tool tool)
        {
            return false;
        }

        public static void InsertNewIndex(Tool tool)
        {
        }

        public static void UpdateIndex(Tool tool)
        {
        }
    }
}
