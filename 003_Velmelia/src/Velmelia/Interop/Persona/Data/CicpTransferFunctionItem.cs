namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CICP transfer function choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class CicpTransferFunctionItem
    {
        private string m_title;
        private CicpTransferFunction m_value;

        public CicpTransferFunctionItem(string title, CicpTransferFunction value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual CicpTransferFunction Value
        {
            get { return m_value; }
        }
    }
}
