// Stands in for the native engine: the half of the content import result that records, in the
// engine's result, each item an import brought in and each path that failed. The engine is not
// here: the result keeps what it is given in managed lists.

namespace Velmelia.Interop.Persona
{
    using System;
    using System.Collections.Generic;

    public partial class InteropContentImportResult
    {
        private readonly List<KeyValuePair<InteropContentImportKind, String>> m_successfulItems = new List<KeyValuePair<InteropContentImportKind, String>>();
        private readonly List<String> m_erroringPaths = new List<String>();

        public override void AddSuccessfulItem(InteropContentImportKind kind, String name)
        {
            m_successfulItems.Add(new KeyValuePair<InteropContentImportKind, String>(kind, name));
        }

        public override void AddErroringPath(String path)
        {
            m_erroringPaths.Add(path);
        }
    }
}
