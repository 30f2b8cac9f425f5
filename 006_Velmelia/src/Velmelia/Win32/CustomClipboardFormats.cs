/*
 * Declares named clipboard formats as static read-only fields, each built once by
 * CustomClipboardFormat.Create from a format name during static initialization.
 * CustomClipboardFormat exposes only a name and a numeric id. Its constructor is private, so
 * instances can only be made inside the class.
 */
using vc.cppcli;

namespace Velmelia.Win32
{
    public partial class CustomClipboardFormat
    {
        private string m_name;
        private uint m_id;

        private CustomClipboardFormat()
        {
        }

        public uint Id
        {
            get { return m_id; }
        }

        public string Name
        {
            get { return m_name; }
        }
    }

    public static class CustomClipboardFormats
    {
        /// <summary>
        /// Node and story data each have a legacy name and a current name, kept as separate fields.
        /// </summary>
        public static readonly CustomClipboardFormat LegacyNodes =
            CustomClipboardFormat.Create("Velmelia Persona Nodes");

        public static readonly CustomClipboardFormat Nodes = CustomClipboardFormat.Create("Affinity Nodes");

        public static readonly CustomClipboardFormat Png = CustomClipboardFormat.Create("PNG");

        public static readonly CustomClipboardFormat LegacyStory =
            CustomClipboardFormat.Create("Velmelia Persona Story");

        public static readonly CustomClipboardFormat Story = CustomClipboardFormat.Create("Affinity Story");

        /// <summary>
        /// The two SVG names are declared as separate formats, each with its own field.
        /// </summary>
        public static readonly CustomClipboardFormat InkscapeSvg =
            CustomClipboardFormat.Create("image/x-inkscape-svg");

        public static readonly CustomClipboardFormat IllustratorSvg =
            CustomClipboardFormat.Create("Scalable Vector Graphics");

        public static readonly CustomClipboardFormat Pdf =
            CustomClipboardFormat.Create("Portable Document Format");

        public static readonly CustomClipboardFormat Rtf = CustomClipboardFormat.Create("Rich Text Format");
    }
}
