using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class PreferencesTests
    {
        /// <summary>
        /// The auto-correct page's data source as its constructor leaves it when the engine gives no
        /// rules and no replacements; the constructor itself asks the application's services, which
        /// the tests don't have.
        /// </summary>
        private static AutoCorrectPreferencesDataSource OpenAutoCorrect()
        {
            AutoCorrectPreferencesDataSource dataSource = (AutoCorrectPreferencesDataSource)RuntimeHelpers.GetUninitializedObject(typeof(AutoCorrectPreferencesDataSource));
            SetField(dataSource, "m_rules", new ObservableCollection<AutoCorrectRule>());
            SetField(dataSource, "m_pairs", new ObservableCollection<AutoCorrectPairViewModel>());
            SetField(dataSource, "m_editingOriginal", string.Empty);
            SetField(dataSource, "m_editingReplacement", string.Empty);
            return dataSource;
        }

        private static void SetField(object target, string name, object value)
        {
            typeof(AutoCorrectPreferencesDataSource).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        [Fact]
        public void AutoCorrectReplacementsAreKeptOncePerOriginalInAnyCase()
        {
            AutoCorrectPreferencesDataSource dataSource = OpenAutoCorrect();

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
