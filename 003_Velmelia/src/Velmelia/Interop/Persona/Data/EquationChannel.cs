using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Represents a single equation channel.
    /// </summary>
    public class EquationChannel
    {
        /// <summary>
        /// The mask, the enabled state and the text are fixed at construction. Only the checked
        /// state can be changed afterwards.
        /// </summary>
        private int m_mask;
        private bool m_enabled;
        private bool m_checked;
        private string m_title;
        private string m_tooltip;

        /// <summary>
        /// Creates a new instance of the equation channel object.
        /// </summary>
        public EquationChannel(int mask, [MarshalAs(UnmanagedType.U1)] bool enabled, [MarshalAs(UnmanagedType.U1)] bool @checked, string title, string tooltip)
        {
            this.m_mask = mask;
            this.m_enabled = enabled;
            this.m_checked = @checked;
            m_title = title;
            m_tooltip = tooltip;
        }

        /// <summary>
        /// Gets the friendly content for this channel.
        /// </summary>
        public string Content
        {
            get 
            {
                return m_title;
            }
        }

        /// <summary>
        /// Gets the tooltip for this channel.
        /// </summary>
        public string ToolTip
        {
            get
            {
                return m_tooltip;
            }
        }

        /// <summary>
        /// Gets the channel mask.
        /// </summary>
        public int Mask
        {
            get { return this.m_mask; }
        }

        /// <summary>
        /// Is this channel enabled?
        /// </summary>
        public bool IsEnabled
        {
            get 
            { 
                return this.m_enabled; 
            }
        }

        /// <summary>
        /// Is this channel selected?
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this.m_checked;
            }
            // No change notification is raised here, so a binding will not see this value change
            // unless it wrote the value itself or the item is rebuilt.
            set
            {
                this.m_checked = value;
            }
        }
    }
}
