/*
 * Represents one channel row on the channels page, keeping the channel's text, its visible and
 * editable flags, and invert and quick-mask commands bound to this item. The public setters of
 * IsVisible and IsEditable raise property-changed only when the value actually changes. The
 * protected Set methods write the fields without any notification, so a derived class can fill in
 * state quietly. Text has no public setter and changes only through SetText.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;
    using System.Runtime.InteropServices;
    using Velmelia.Interop.Persona.Commands;

    public abstract partial class ChannelsDataSourceItem : ChannelsDataSourceItemBase
    {
        private readonly DelegateCommand m_invertCommand;
        private readonly DelegateCommand m_quickMaskCommand;
        private string m_text;
        private bool m_visible;
        private bool m_editable;
        private bool m_alpha;

        public ChannelsDataSourceItem(ChannelsPageDataSource parent, int index)
            : base(parent, index)
        {
            // Each command ignores its parameter and acts on this item only.
            m_invertCommand = new DelegateCommand(parameter => this.Invert());
            m_quickMaskCommand = new DelegateCommand(parameter => this.ToggleQuickMask());
        }

        public virtual DelegateCommand InvertCommand
        {
            get { return m_invertCommand; }
        }

        public virtual DelegateCommand QuickMaskCommand
        {
            get { return m_quickMaskCommand; }
        }

        public virtual string Text
        {
            get { return this.m_text; }
        }

        public virtual bool IsVisible
        {
            // U1 marshals the bool as a single byte when this accessor is called across the
            // interop boundary.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_visible; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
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

        protected void SetText(string text)
        {
            this.m_text = text;

            return;
        }

        protected void SetAlpha([MarshalAs(UnmanagedType.U1)] bool value)
        {
            this.m_alpha = value;

            return;
        }

        /// <summary>
        /// Unlike the IsVisible setter, this raises no property-changed notification, so bound
        /// views are not told of the change by this call.
        /// </summary>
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
