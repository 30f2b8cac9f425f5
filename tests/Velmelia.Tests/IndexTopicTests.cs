/*
 * Checks how TopicModel builds a topic's full name from its chain of Parent links. Also checks
 * that TopicLeafSuggestions filters on each topic's own label.
 */
using System.Linq;
using Velmelia.Affinity.UI.Studio.Index;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class IndexTopicTests
    {
        private static TopicModel Topic(string label, TopicModel parent = null)
        {
            return new TopicModel { Label = label, Parent = parent };
        }

        [Fact]
        public void FullTopicNameRunsFromTheOutermostParentAndACloneKeepsIt()
        {
            TopicModel animals = Topic("Animals");
            TopicModel terriers = Topic("Terriers", Topic("Dogs", animals));

            // Labels are joined with ": " from the outermost parent inward; a topic with no parent
            // is just its own label.
            Assert.Equal("Animals: Dogs: Terriers", terriers.GetNameWithParents());
            Assert.Equal("Animals", animals.GetNameWithParents());
            Assert.Equal("Animals: Dogs: Terriers", terriers.Clone().GetNameWithParents());
        }

        [Fact]
        public void LeafSuggestionsMatchTheTopicsOwnLabelNotItsParents()
        {
            TopicModel dogs = Topic("Dogs", Topic("Animals"));
            TopicModel dogma = Topic("dogma");
            TopicModel cats = Topic("Cats", Topic("Dogs and cats"));
            TopicLeafSuggestions suggestions = new TopicLeafSuggestions { Topics = new[] { dogs, dogma, cats } };

            // "DOG" matches "Dogs" and "dogma", ignoring case. "Cats" is left out although its
            // parent's label contains "Dogs", because only the leaf label counts. The results keep
            // the order of Topics.
            suggestions.Filter("DOG");
            SuggestionViewModel[] found = suggestions.Cast<SuggestionViewModel>().ToArray();

            Assert.Equal(new[] { dogs, dogma }, found.Select(s => s.Source));
            // The shown text is the leaf label "Dogs", not the full name "Animals: Dogs".
            Assert.Equal("Dogs", suggestions.GetItemText(found[0]));

            suggestions.Filter("horse");
            Assert.False(suggestions.Any());
        }
    }
}
