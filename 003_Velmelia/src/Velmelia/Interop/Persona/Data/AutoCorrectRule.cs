
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One of the auto-correct rules that text typing follows (its name is what the preferences
    /// page lists and searches by).
    /// </summary>
    public class AutoCorrectRule
    {
        private readonly string m_name;

        public AutoCorrectRule(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// The name shown for the rule.
        /// </summary>
        public string Name => m_name;
    }
}
