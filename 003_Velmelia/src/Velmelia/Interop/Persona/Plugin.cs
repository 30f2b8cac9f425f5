/*
 * Holds a plugin's name and extension as plain settable strings, with no validation; both start
 * null.
 */
namespace Velmelia.Interop.Persona
{
    public sealed class Plugin
    {
        private string m_name;

        private string m_extension;

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Extension
        {
            get { return m_extension; }
            set { m_extension = value; }
        }
    }
}
