/*
 * A Command that serves a lazily built drop-down panel and exposes icon, text, description and
 * open state from its fields. The first read of DropDownContent wraps m_dataSource in a
 * ContentControl and, if a template key is set, applies the matching resource; later reads return
 * that same control. IsOpen raises a change notification only when the value actually flips.
 * Disposal follows the standard pattern and releases the UnitCollection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace eq
{
    internal class ReflectedPopupPanelCommand : Command, IDisposable
    {
        /// <summary>
        /// Owned by this command; released in Dispose(true).
        /// </summary>
        private readonly UnitCollection m_units;

        private bool m_isOpen;
        private string m_iconName;
        private string m_text;
        private string m_description;
        private string m_dropDownTemplate;

        private IUIControllerDataSource m_dataSource;

        /// <summary>
        /// Cached drop-down control, created on the first DropDownContent read and reused
        /// afterwards.
        /// </summary>
        private ContentControl m_panel;

        #region Property accessors

        public override string IconName => this.m_iconName;

        /// <summary>
        /// Text and icon are exclusive: with m_iconName "x" Text is "", and only when the icon name
        /// is null or empty does m_text show.
        /// </summary>
        public override string Text => string.IsNullOrEmpty(this.m_iconName) ? this.m_text : string.Empty;

        public override string Description => this.m_description;

        public override object DropDownContent
        {
            get
            {
                // Built once; later changes to m_dataSource or m_dropDownTemplate do not reach an
                // already created panel.
                if (this.m_panel == null)
                {
                    this.m_panel = new ContentControl
                    {
                        Content = this.m_dataSource,
                    };

                    // With no template key the ContentControl renders m_dataSource without an
                    // explicit ContentTemplate.
                    if (!string.IsNullOrEmpty(this.m_dropDownTemplate))
                    {
                        // The direct cast throws InvalidCastException if the resource found under
                        // the key is not a DataTemplate.
                        this.m_panel.ContentTemplate = (DataTemplate)Velmelia.Interop.Persona.Application.Current.TryFindResource(this.m_dropDownTemplate);
                    }
                }

                return this.m_panel;
            }
        }

        public override bool IsOpen
        {
            get => this.m_isOpen;
            set
            {
                // Assigning the current value again does nothing, so listeners only hear about
                // real open/close transitions.
                if (this.m_isOpen != value)
                {
                    this.m_isOpen = value;

                    this.OnPropertyChanged("IsOpen");
                }
            }
        }

        #endregion

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
        }

        public void RefreshPanel()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Only the true path releases m_units; called with false it does nothing.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                ((IDisposable)this.m_units).Dispose();
            }
        }

        /// <summary>
        /// Runs the managed cleanup, then suppresses finalization since nothing is left for a
        /// finalizer to do.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
