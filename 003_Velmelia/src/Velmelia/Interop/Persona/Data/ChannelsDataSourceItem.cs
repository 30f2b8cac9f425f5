namespace Velmelia.Interop.Persona.Data
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is the base class for channel rows that hold text, visible, editable and alpha state.
    /// Protected setters load this state without raising change events.
    /// </summary>
    public abstract class ChannelsDataSourceItem : ChannelsDataSourceItemBase
    {
        private string m_text;
        private bool m_visible;
        private bool m_editable;
        private bool m_alpha;

        public ChannelsDataSourceItem(ChannelsPageDataSource parent, int index)
            : base(parent, index)
        {
            return;
        }

        public virtual string Text
        {
            get { return this.m_text; }
        }

        /// <summary>
        /// IsVisible is marshalled as a one-byte bool for interop callers.
        /// </summary>
        public virtual bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_visible; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // A change is only raised for a different value, so a rebinding that repeats the
                // value stays silent.
                if (!this.m_visible.Equals(value))
                {
                    this.m_visible = value;
                    this.OnPropertyChanged("IsVisible");
                }

                return;
            }
        }

        public virtual bool IsEditable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_editable; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (!this.m_editable.Equals(value))
                {
                    this.m_editable = value;
                    this.OnPropertyChanged("IsEditable");
                }

                return;
            }
        }

        /// <summary>
        /// SetText, SetAlpha, SetVisible and SetEditable bypass notification. They are intended for
        /// initial load, where bindings have not yet read the item.
        /// </summary>
        protected void SetText(string text)
        {
            this.m_text = text;

            return;
        }

        /// <summary>
        /// The alpha value is stored but is not exposed by any member of this class.
        /// </summary>
        protected void SetAlpha([MarshalAs(UnmanagedType.U1)] bool value)
        {
            this.m_alpha = value;

            return;
        }

        protected void SetVisible([MarshalAs(UnmanagedType.U1)] bool value)
        {
            this.m_visible = value;

            return;
        }

        protected void SetEditable([MarshalAs(UnmanagedType.U1)] bool value)
        {
            this.m_editable = value;

            return;
        }
    }
}
