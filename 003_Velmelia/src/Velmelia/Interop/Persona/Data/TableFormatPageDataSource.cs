/*
 * Backs a table-format page. It holds the list of available formats and the selected one, and it
 * exposes commands for adding a format from the selection, creating one, saving as default and
 * importing formats. SetVisible subscribes to the interop service's selection and format-change
 * notifications while the page is shown and reloads the formats at once; hiding the page
 * unsubscribes. A selection change re-queries command availability and updates the current format.
 * A document change refreshes the commands, reloads the formats, then updates the current format.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    public partial class TableFormatPageDataSource : PageDataSource
    {
        protected List<TableFormatWrapper> m_formats;
        protected TableFormatWrapper m_format;
        protected ICommand m_copyFormatCommand;
        protected ICommand m_deleteFormatCommand;
        protected ICommand m_editFormatCommand;
        protected ICommand m_addFormatFromSelectionCommand;
        protected ICommand m_createNewFormatCommand;
        protected ICommand m_saveAsDefaultCommand;
        protected ICommand m_importFormatsCommand;

        public TableFormatPageDataSource()
        {
            // If building any command throws, the finally block disposes the base before the
            // exception propagates. The flag is cleared only after every assignment succeeds, so a
            // completed constructor never disposes.
            bool releaseOnException = true;
            try
            {
                m_addFormatFromSelectionCommand = new DelegateCommand(OnAddFormatFromSelection, CanAddFormatFromSelection);
                m_createNewFormatCommand = new DelegateCommand(OnCreateNewFormat);
                m_saveAsDefaultCommand = new DelegateCommand(OnSaveAsDefault, CanSaveAsDefault);
                m_importFormatsCommand = new ImportTableFormatsCommand();
                releaseOnException = false;
            }
            finally
            {
                if (releaseOnException)
                    base.Dispose(true);
            }
        }
        
        public virtual List<TableFormatWrapper> Formats 
        { 
            get { return m_formats; }
            set
            {
                // This is a reference comparison on the list, so replacing it with a new list
                // holding the same items still notifies.
                if (m_formats != value)
                {
                    m_formats = value;
                    OnPropertyChanged("Formats");
                }
            }
        }
        
        public virtual TableFormatWrapper Format 
        { 
            get { return m_format; }
            set 
            {
                // object.Equals treats two nulls as equal, so clearing an already empty selection
                // runs neither OnFormatChanged nor the notification.
                if (!Equals(m_format, value))
                {
                    m_format = value;
                    OnFormatChanged();
                    OnPropertyChanged("Format");
                }
            }
        }
        
        public virtual ICommand AddFormatFromSelectionCommand
        {
            get { return m_addFormatFromSelectionCommand; }
        }
        
        public virtual ICommand CreateNewFormatCommand
        {
            get { return m_createNewFormatCommand; }
        }
        
        public virtual ICommand SaveAsDefaultCommand
        {
            get { return m_saveAsDefaultCommand; }
        }
        
        public virtual ICommand ImportFormatsCommand
        {
            get { return m_importFormatsCommand; }
        }

        public void SetVisible([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            InteropService interopService = Application.Current.GetService<InteropService>();
            // Calls must alternate. Calling SetVisible(true) twice without false in between adds
            // each handler twice, so every notification would then run it twice.
            if (visible)
            {
                interopService.NewSelectionNotification += OnNewSelectionNotification;
                interopService.TableFormatsChangedNotification += OnTableFormatsChangedNotification;
                // The list is reloaded right away because format changes made while the page was
                // hidden were not observed.
                UpdateTableFormats();
            }
            else
            {
                interopService.NewSelectionNotification -= OnNewSelectionNotification;
                interopService.TableFormatsChangedNotification -= OnTableFormatsChangedNotification;
            }
        }

        public void RegenerateImages()
        {
            // Each format in the current list regenerates its image with the flag false.
            foreach (TableFormatWrapper format in m_formats)
            {
                format.GenerateImage(false);
            }
        }

        /// <summary>
        /// A change to the document's table formats reloads the list.
        /// </summary>
        protected void OnTableFormatsChangedNotification(object sender, TableFormatsChangedNotificationEventArgs e)
        {
            UpdateTableFormats();
        }

        /// <summary>
        /// ICommand has no way to raise CanExecuteChanged, hence the cast. The field must hold a
        /// DelegateCommand, as the constructor assigns, or the cast throws.
        /// </summary>
        protected void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            ((DelegateCommand)m_addFormatFromSelectionCommand).RaiseCanExecuteChanged();
            UpdateCurrentFormat();
            // Each format's update-from-selection command is also told to re-query its
            // availability.
            foreach (TableFormatWrapper format in m_formats)
            {
                ((DelegateCommand)format.UpdateFromSelectionCommand).RaiseCanExecuteChanged();
            }
        }
        
        /// <summary>
        /// The import command is cast to ImportTableFormatsCommand, the type the constructor
        /// assigned, so that its state can be refreshed.
        /// </summary>
        protected override void OnCurrentDocumentChanged()
        {
            ((DelegateCommand)m_saveAsDefaultCommand).RaiseCanExecuteChanged();
            ((ImportTableFormatsCommand)m_importFormatsCommand).UpdateState();
            UpdateTableFormats();
            UpdateCurrentFormat();
        }
        
        protected TableFormatWrapper FindTableFormat(string format)
        {
            // This is a linear, ordinal, case-sensitive search by name that returns the first
            // match. With duplicate names, later entries are never found. It returns null when the
            // list is null or nothing matches.
            List<TableFormatWrapper> formats = m_formats;
            if (formats != null)
            {
                foreach (TableFormatWrapper tableFormat in formats)
                {
                    if (tableFormat.Name == format)
                    {
                        return tableFormat;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Saving as default is allowed only when there is a current view that has a tool. The
        /// command argument is ignored.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool CanSaveAsDefault(object @object) { return CurrentView != null && CurrentView.Tool != null; }
    }
}
