using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class PreferencesTests
    {
        [Fact]
        public void AutoCorrectReplacementsAreKeptOncePerOriginalInAnyCase()
        {
            // The engine gives no rules and no replacements.
            AutoCorrectPreferencesDataSource dataSource = new AutoCorrectPreferencesDataSource(new ServiceManager());

            dataSource.SetReplacement("teh", "the");
            dataSource.SetReplacement("TEH", "the ");
            dataSource.SetReplacement("", "ignored");
            Assert.Single(dataSource.Pairs);
            Assert.Equal("TEH", dataSource.Pairs[0].Original);
            Assert.Equal("the ", dataSource.Pairs[0].Replacement);

            // Adding is offered for a new original or a new replacement, never for an empty
            // original or the pair as it stands.
            dataSource.SetEditingOriginal("");
            Assert.False(dataSource.CanAdd);
            dataSource.SetEditingOriginal("teh");
            dataSource.SetEditingReplacement("the ");
            Assert.False(dataSource.CanAdd);
            dataSource.SetEditingReplacement("the");
            Assert.True(dataSource.CanAdd);

            dataSource.Delete("Teh");
            Assert.Empty(dataSource.Pairs);
            Assert.True(dataSource.CanAdd);
        }
    }
}
