using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the generative help page: the question being typed and the chat it is
    /// sent to. The chat is open while IsVisible is set, which the page does while it shows the
    /// chat rather than its home page.
    /// </summary>
    public partial class GenAIHelpDataSource : DataSource
    {
        private string m_sendQuestion;
        private bool m_isVisible;

        public GenAIHelpDataSource()
        {
        }

        /// <summary>
        /// The question that Send sends.
        /// </summary>
        public virtual string SendQuestion
        {
            get { return m_sendQuestion; }
            set
            {
                if (m_sendQuestion != value)
                {
                    m_sendQuestion = value;
                    OnPropertyChanged("SendQuestion");
                }
            }
        }

        public virtual bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isVisible; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isVisible != value)
                {
                    m_isVisible = value;
                    OnPropertyChanged("IsVisible");
                }
            }
        }
    }
}
