using System;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Export
{
    /// <summary>
    /// The data context of the export dialog. The export controller reaches it through the
    /// handle kept in ExportDialogDataSourceRoot and asks it to hide or close the dialog; the
    /// dialog filters the preset items by FilterText and follows the chosen format.
    /// </summary>
    public class ExportDialogDataSource : DataSource, IDialogControllerDataSource
    {
        private string m_filterText;
        private int m_currentFormatIndex = -1;
        private bool m_canZoomExportPreview;
        private bool m_isCurrentFormatVector;

        public ExportDialogDataSource()
            : base(Application.Current)
        {
        }

        public virtual event EventHandler OnFormatChangedEvent;

        public virtual event EventHandler RequestHide;

        public virtual event EventHandler RequestClose;

        public virtual string FilterText
        {
            get { return m_filterText; }
            set
            {
                if (m_filterText != value)
                {
                    m_filterText = value;
                    OnPropertyChanged(nameof(FilterText));
                }
            }
        }

        /// <summary>
        /// The index of the format group last expanded in the dialog, or -1 before any.
        /// </summary>
        public virtual int CurrentFormatIndex
        {
            get { return m_currentFormatIndex; }
        }

        /// <summary>
        /// True when the preview of the current format can be zoomed and panned.
        /// </summary>
        public virtual bool CanZoomExportPreview
        {
            get { return m_canZoomExportPreview; }
            set
            {
                if (m_canZoomExportPreview != value)
                {
                    m_canZoomExportPreview = value;
                    OnPropertyChanged(nameof(CanZoomExportPreview));
                }
            }
        }

        /// <summary>
        /// True when the current format writes vectors rather than pixels.
        /// </summary>
        public virtual bool IsCurrentFormatVector
        {
            get { return m_isCurrentFormatVector; }
            set
            {
                if (m_isCurrentFormatVector != value)
                {
                    m_isCurrentFormatVector = value;
                    OnPropertyChanged(nameof(IsCurrentFormatVector));
                }
            }
        }

        /// <summary>
        /// With no filter text every item passes; otherwise an item passes when its name holds
        /// the text, whatever the case. A missing item or name never passes a filter.
        /// </summary>
        public virtual bool IsItemInFilter(IReflectedItem item)
        {
            if (string.IsNullOrEmpty(m_filterText))
                return true;
            if (item == null || item.Name == null)
                return false;
            return item.Name.IndexOf(m_filterText, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The dialog expanded the format group at <paramref name="index"/>.
        /// </summary>
        public virtual void OnFormatChanged(int index)
        {
            m_currentFormatIndex = index;
            OnPropertyChanged(nameof(CurrentFormatIndex));
            OnFormatChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnRequestHide()
        {
            RequestHide?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Subscribers get <paramref name="isOK"/> inside DismissEventArgs.
        /// </summary>
        public virtual void OnRequestClose([MarshalAs(UnmanagedType.U1)] bool isOK)
        {
            RequestClose?.Invoke(this, new DismissEventArgs(isOK));
        }
    }
}
