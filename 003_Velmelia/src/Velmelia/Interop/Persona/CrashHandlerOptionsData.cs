using System;
using System.Runtime.Serialization.Json;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    ///     Serializable crash handler options.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal class CrashHandlerOptionsData
    {
        /// <summary>
        ///     Used to determine if crash dumps are automatically uploaded.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public bool? EnableAutomaticUploads { get; set; } = null;

        /// <summary>
        ///     The diagnostic identifier.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string DiagnosticId { get; set; }

        /// <summary>
        ///     Whether the diagnostic identifier is included.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public bool IncludeDiagnosticId { get; set; } = false;
    }
}
