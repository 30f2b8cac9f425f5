using System.Windows;

namespace Velmelia.Interop.Persona.Workspaces
{
    /// <summary>
    /// Describes a studio page of a workspace layout: which page (UID), its titles, its sizes and
    /// their unit styles (the values of SplitterUnitType), and whether it is shown and selected.
    /// A studio book is a list of these.
    /// </summary>
    public class IPageDescriptor
    {
        private readonly uint m_uid;

        public IPageDescriptor(uint uid)
        {
            m_uid = uid;
        }

        public uint UID => m_uid;

        public string LongName { get; set; }

        public string ShortName { get; set; }

        public Size MinimumSize { get; set; }

        public Size FloatingSize { get; set; }

        public Size DockedSize { get; set; }

        public int HorizontalFloatingStyle { get; set; }

        public int VerticalFloatingStyle { get; set; }

        public int HorizontalDockedStyle { get; set; }

        public int VerticalDockedStyle { get; set; }

        public bool Visible { get; set; }

        public bool IsSelected { get; set; }
    }
}
