using System;
using System.IO;
using System.Runtime.Serialization;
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

        /// <summary>
        ///     The name of the options' file in the application data folder, which the crash
        ///     reporter is given.
        /// </summary>
        public const string FileName = "CrashHandlerOptions.json";

        /// <summary>
        ///     The options kept in the file; the defaults where there is none or it can't be read.
        /// </summary>
        public static CrashHandlerOptionsData Load(string path)
        {
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    return (CrashHandlerOptionsData)new DataContractJsonSerializer(typeof(CrashHandlerOptionsData)).ReadObject(stream);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is SerializationException)
            {
                return new CrashHandlerOptionsData();
            }
        }

        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                new DataContractJsonSerializer(typeof(CrashHandlerOptionsData)).WriteObject(stream, this);
            }
        }
    }
}
