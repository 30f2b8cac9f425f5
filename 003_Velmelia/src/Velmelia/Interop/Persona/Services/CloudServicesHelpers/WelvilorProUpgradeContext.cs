/*
 * Carries an analytics source string that the caller sets once at construction and can then only
 * read.
 */
namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
    public class WelvilorAccountUpgradeContext
    {
        private string m_sourceForAnalytics;
        private Tool m_tool;

        public WelvilorAccountUpgradeContext(string sourceForAnalytics)
        {
            m_sourceForAnalytics = sourceForAnalytics;
        }

        /// <summary>
        /// Has no setter, so it returns whatever was passed in, including null.
        /// </summary>
        public string SourceForAnalytics
        {
            get
            {
                return m_sourceForAnalytics;
            }
        }
    }
}
