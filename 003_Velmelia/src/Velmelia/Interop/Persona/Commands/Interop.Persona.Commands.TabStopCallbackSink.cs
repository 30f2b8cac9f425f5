using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Convenient interface for use by Commands that work on <see cref="TabStopType"/> properties
    /// </summary>
    public interface TabStopCallbackSink
    {
        /// <summary>
        /// Commands read and write the tab stop type through this property.
        /// </summary>
        TabStopType TabStopType { get; set; }
    }
}
