using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// The managed settings of a print job. It holds one print-sheet layout model at a time, which
    /// the layout models write and compare.
    /// </summary>
    public class PrintSettings
    {
        private LayoutModelEnum m_layoutModel;

        public virtual LayoutModelEnum LayoutModel
        {
            get { return m_layoutModel; }
            set { m_layoutModel = value; }
        }
    }
}
