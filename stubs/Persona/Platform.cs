// Stands in for the native engine: the engine's record of the platform the program runs on, whose
// full name names the per-platform folders (the samples are kept under it).
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public class Platform
    {
        private static readonly Platform s_instance = new Platform();

        public static Platform Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// The engine names the operating system and processor it was built for; the stand-in names
        /// those the runtime reports, e.g. "win-x64".
        /// </summary>
        public string GetFullName()
        {
            return RuntimeInformation.RuntimeIdentifier;
        }
    }
}
