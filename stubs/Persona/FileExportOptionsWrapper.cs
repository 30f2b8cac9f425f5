// Stands in for the native engine: the managed holder of the engine's options for exporting a
// file. The engine is not here: the holder keeps the option values it is given, by property id,
// and hands them back.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public class FileExportOptionsWrapper
    {
        private readonly Dictionary<PropertyIds, object> m_values;

        public FileExportOptionsWrapper(Dictionary<PropertyIds, object> values)
        {
            m_values = new Dictionary<PropertyIds, object>(values);
        }

        internal IReadOnlyDictionary<PropertyIds, object> Values
        {
            get { return m_values; }
        }
    }
}
