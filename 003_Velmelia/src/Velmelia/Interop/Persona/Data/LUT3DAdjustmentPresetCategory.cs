namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One category of the LUT adjustment's presets: its name, its id in the preset library, and
    /// whether it comes from an installed pack (sync controlled) or is shared with the other apps
    /// (linked).
    /// </summary>
    public class LUT3DAdjustmentPresetCategory
    {
        private readonly uint m_uid;
        private readonly bool m_isSyncControlled;
        private readonly bool m_isLinked;

        public LUT3DAdjustmentPresetCategory(string name, uint uid, bool isSyncControlled, bool isLinked)
        {
            Name = name;
            m_uid = uid;
            m_isSyncControlled = isSyncControlled;
            m_isLinked = isLinked;
        }

        public string Name { get; set; }

        public uint UID
        {
            get { return m_uid; }
        }

        public bool IsSyncControlled
        {
            get { return m_isSyncControlled; }
        }

        public bool IsLinked
        {
            get { return m_isLinked; }
        }
    }
}
