/*
 * Event arguments for a finished export: the base document, a read-only view of the export paths
 * and a settable original filename.
 */
using System.Collections.Generic;

namespace Velmelia.Interop.Persona
{
    public class ExportCompleteNotificationEventArgs : DocumentEventArgsBase
    {
        private List<string> exportPaths;

        private string m_originalFilename;

        public virtual IReadOnlyList<string> ExportPaths => exportPaths;

        public virtual string OriginalFilename
        {
            get
            {
                return m_originalFilename;
            }
            set
            {
                m_originalFilename = value;
            }
        }
    }
}
