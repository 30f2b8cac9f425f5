// Stands in for the script advisor, an outside AI service that this build does not reach: unavailable.
using System;
using System.Threading.Tasks;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Stands in for the script advisor, an outside AI service that this build does not reach:
    /// every request answers that the advisor is unavailable, and no advice is given.
    /// </summary>
    public static class ScriptAdvisor
    {
        /// <summary>
        /// The advisor's advice on the script; here it always fails as unavailable.
        /// </summary>
        public static Task<string> CheckScriptAsync(ScriptDocument document)
        {
            return Task.FromException<string>(new InvalidOperationException("The script advisor is not available."));
        }
    }
}
