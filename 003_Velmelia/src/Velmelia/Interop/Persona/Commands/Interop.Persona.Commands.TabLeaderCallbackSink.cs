using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Convenient interface for use by Commands that work on <see cref="TabStopLeader"/> properties
    /// </summary>
    public interface TabLeaderCallbackSink
    {
        /// <summary>
        /// Commands read and write the leader through this property rather than holding their own
        /// copy.
        /// </summary>
        TabStopLeader TabStopLeader { get; set; }
    }
}
