namespace Velmelia.Win32
{
    public partial class CustomClipboardFormat
    {
        /// <summary>
        /// Registers the named format with Windows (the same name gives the same id in every
        /// program) and keeps its id.
        /// </summary>
        public static CustomClipboardFormat Create(string name)
        {
            var format = new CustomClipboardFormat();
            format.m_name = name;
            format.m_id = Module1.RegisterClipboardFormatW(name);
            return format;
        }
    }
}
