namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One file that an export would write: its path as given and in full, what the path check
    /// found for it, whether it is read-only or named twice, and whether it is to be exported.
    /// </summary>
    public class FileRec
    {
        public string m_sPath;
        public string m_sFullPath;
        public PathResult m_ePathResult;
        public bool m_bReadOnly;
        public bool m_bDuplicatePath;
        public bool m_bExport;
    }
}
