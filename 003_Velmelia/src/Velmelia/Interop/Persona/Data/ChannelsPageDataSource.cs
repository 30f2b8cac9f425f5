/*
 * Backs the channels page by mapping a flat row index onto sections, with separator rows between
 * them: document channels, selection channels, the pixel selection, then spare channels. It builds
 * the item for each row and exposes reset, visible and editable commands. InstallNotifications
 * subscribes or unsubscribes a set of interop service events. Each of those handlers, like a
 * change of current document, simply calls OnChannelsChangedNotify. Services such as the string
 * lookup come through the provider passed to the constructor.
 */
namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Commands;
    using Velmelia.Interop.Persona.Services;
    using System;
    using System.Runtime.InteropServices;

    public partial class ChannelsPageDataSource : PageDataSource
    {
        /// <summary>
        /// These seven indices are exclusive ends of consecutive row sections, read in order by
        /// CreateItem. For example, values 4, 5, 7, 8, 9, 10, 12 give rows 0-3 normal, 4 a
        /// separator, 5-6 selection, 7 a separator, 8 raster selection, 9 a separator and 10-11
        /// spare.
        /// </summary>
        private int m_iLastCompositeIndex;
        private int m_iCompositeSepIndex;
        private int m_iLastSelectionIndex;
        private int m_iSelectionSepIndex;
        private int m_iRasterSelectionIndex;
        private int m_iRasterSelectionSepIndex;
        private int m_iLastSpareIndex;
        /// <summary>
        /// Records whether the handlers are currently subscribed, so repeated install or uninstall
        /// calls do not add or remove them twice.
        /// </summary>
        private bool m_installed;
        private ChannelsCollection m_channels;
        private string m_format;
        private Velmelia.Interop.Persona.Services.IServiceProvider m_serviceProvider;
        private Velmelia.Interop.Persona.Commands.DelegateCommand m_resetCommand;
        private Velmelia.Interop.Persona.Commands.DelegateCommand m_visibleCommand;
        private Velmelia.Interop.Persona.Commands.DelegateCommand m_editableCommand;

        public ChannelsPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
            this.m_installed = false;
            this.m_channels = new ChannelsCollection(this);
            this.m_serviceProvider = serviceProvider;
            // Format starts as an empty string and is exposed read-only by this class.
            this.m_format = "";

            // A failure while building the commands disposes the base before the exception
            // propagates, the same pattern BindingDataSource uses around Register.
            bool success = false;
            try
            {
                this.m_resetCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(new Action<object>(this.OnReset));
                this.m_visibleCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(new Action<object>(this.OnVisible));
                this.m_editableCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(new Action<object>(this.OnEditable));

                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
            // The service is looked up on every call, so install and uninstall act on whatever
            // instance the provider returns at that moment.
            Velmelia.Interop.Persona.Services.InteropService interopService = this.m_serviceProvider.GetService<Velmelia.Interop.Persona.Services.InteropService>();

            if (install)
            {
                // A second install while already installed changes nothing, which keeps the
                // handlers from being attached twice and firing twice per event.
                if (!this.m_installed)
                {
                    this.m_installed = true;

                    interopService.DocumentCacheBitmapChangedNotification += new DocumentCacheBitmapChangedNotificationHandler(this.InteropService_DocumentCacheBitmapChangedNotification);
                    interopService.CloseDocumentNotification += new CloseDocumentNotificationHandler(this.InteropService_CloseDocumentNotification);
                    interopService.NewSelectionNotification += new NewSelectionNotificationHandler(this.InteropService_NewSelectionNotification);
                    interopService.InvalidateRasterSelectionNotification += new InvalidateRasterSelectionNotificationHandler(this.InteropService_InvalidateRasterSelectionNotification);
                    interopService.InvalidateRasterSelectionAllNotification += new InvalidateRasterSelectionAllNotificationHandler(this.InteropService_InvalidateRasterSelectionAllNotification);
                    interopService.SpareChannelsChangedNotification += new SpareChannelsChangedNotificationHandler(this.InteropService_SpareChannelsChangedNotification);
                    interopService.DescriptionChangedNotification += new DescriptionChangedNotificationHandler(InteropService_DescriptionChangedNotification);
                }
            }
            else
            {
                if (this.m_installed)
                {
                    this.m_installed = false;

                    // Removal uses new delegates with the same target and method, which compare
                    // equal to the ones added above.
                    interopService.DocumentCacheBitmapChangedNotification -= new DocumentCacheBitmapChangedNotificationHandler(this.InteropService_DocumentCacheBitmapChangedNotification);
                    interopService.CloseDocumentNotification -= new CloseDocumentNotificationHandler(this.InteropService_CloseDocumentNotification);
                    interopService.NewSelectionNotification -= new NewSelectionNotificationHandler(this.InteropService_NewSelectionNotification);
                    interopService.InvalidateRasterSelectionNotification -= new InvalidateRasterSelectionNotificationHandler(this.InteropService_InvalidateRasterSelectionNotification);
                    interopService.InvalidateRasterSelectionAllNotification -= new InvalidateRasterSelectionAllNotificationHandler(this.InteropService_InvalidateRasterSelectionAllNotification);
                    interopService.SpareChannelsChangedNotification -= new SpareChannelsChangedNotificationHandler(this.InteropService_SpareChannelsChangedNotification);
                    interopService.DescriptionChangedNotification -= new DescriptionChangedNotificationHandler(InteropService_DescriptionChangedNotification);
                }
            }

            // This runs whether or not the subscription changed, so every call, including a
            // redundant one, signals that the channels changed.
            this.OnChannelsChangedNotify();

            return;
        }

        public virtual ChannelsCollection Channels
        {
            get { return this.m_channels; }
        }

        public virtual Velmelia.Interop.Persona.Commands.DelegateCommand ResetCommand
        {
            get { return this.m_resetCommand; }
        }

        public virtual Velmelia.Interop.Persona.Commands.DelegateCommand VisibleCommand
        {
            get { return this.m_visibleCommand; }
        }

        public virtual Velmelia.Interop.Persona.Commands.DelegateCommand EditableCommand
        {
            get { return this.m_editableCommand; }
        }

        public virtual string Format
        {
            get { return this.m_format; }
        }

        public ChannelsDataSourceItemBase CreateItem(int index)
        {
            ChannelsDataSourceItemBase item = null;

            // Sections are tested in ascending order of their end index, so each boundary is an
            // exclusive upper limit and each section starts at the previous boundary.
            if (index < this.m_iLastCompositeIndex)
            {
                item = new ChannelsDataSourceNormalItem(this, index);
            }
            else
            {
                int iCompositeSepIndex = this.m_iCompositeSepIndex;

                if (index < iCompositeSepIndex)
                {
                    item = new ChannelsDataSourceSeparatorItem(this);
                }
                else if (index < this.m_iLastSelectionIndex)
                {
                    // Shifts the row to a zero-based position within the selection section; with a
                    // composite separator end of 5, row 6 becomes selection 1.
                    index = index - iCompositeSepIndex;
                    item = new ChannelsDataSourceSelectionItem(this, index);
                }
                else if (index < this.m_iSelectionSepIndex)
                {
                    item = new ChannelsDataSourceSeparatorItem(this);
                }
                else
                {
                    // This branch subtracts the previous separator end, as the other sections do.
                    int iRasterSelectionIndex = this.m_iRasterSelectionIndex;
                    if (index < iRasterSelectionIndex)
                    {
                        index = index - this.m_iSelectionSepIndex;
                        item = new ChannelsDataSourceRasterSelectionItem(this, index);
                    }
                    else
                    {
                        int iRasterSelectionSepIndex = this.m_iRasterSelectionSepIndex;
                        if (index < iRasterSelectionSepIndex)
                        {
                            item = new ChannelsDataSourceSeparatorItem(this);
                        }
                        else if (index < this.m_iLastSpareIndex)
                        {
                            // With a raster separator end of 10, row 11 becomes spare channel 1.
                            index = index - iRasterSelectionSepIndex;
                            item = new ChannelsDataSourceSpareItem(this, index);
                        }
                    }
                }
            }

            // An index at or beyond the last spare index matches no section, leaves item null and
            // returns null without initialising anything.
            if (item != null)
            {
                // Initialise runs here, after the section-relative index is fixed, so callers get
                // items that have already been initialised.
                item.Initialise();

                // Keeps this page reachable until Initialise has returned.
                System.GC.KeepAlive(this);

                return item;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The channels of the document, the selection channels, the pixel selection and the spare
        /// channels follow one another with a separator between the groups, so the last spare
        /// channel's index ends the list.
        /// </summary>
        public int GetItemCount()
        {
            // Matches CreateItem, which returns null for this index and above.
            return this.m_iLastSpareIndex;
        }

        public string GetString(string stringName)
        {
            // Looks up the string service on each call and returns whatever text it maps the name
            // to.
            string stringVal = m_serviceProvider.GetService<IStringService>().GetString(stringName);

            GC.KeepAlive(this);

            return stringVal;
        }

        public Velmelia.Interop.Persona.Services.IServiceProvider GetServiceProvider()
        {
            return m_serviceProvider;
        }

        /// <summary>
        /// A change of current document is handled the same way as the interop notifications below,
        /// with a single channels-changed call.
        /// </summary>
        protected override void OnCurrentDocumentChanged()
        {
            this.OnChannelsChangedNotify();

            return;
        }

        #region Interop service notification handlers

        /// <summary>
        /// Every handler in this region ignores its arguments and makes the same channels-changed
        /// call, so none of them inspects what actually changed.
        /// </summary>
        private void InteropService_DocumentCacheBitmapChangedNotification(object sender, DocumentCacheBitmapChangedNotificationEventArgs e)
        {
            this.OnChannelsChangedNotify();

            return;
        }

        private void InteropService_CloseDocumentNotification(object sender, CloseDocumentNotificationEventArgs e)
        {
            this.OnChannelsChangedNotify();

            return;
        }

        private void InteropService_NewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            this.OnChannelsChangedNotify();

            return;
        }

        private void InteropService_InvalidateRasterSelectionNotification(object sender, InvalidateRasterSelectionNotificationEventArgs e)
        {
            this.OnChannelsChangedNotify();

            return;
        }

        private void InteropService_InvalidateRasterSelectionAllNotification(object sender, InvalidateRasterSelectionAllNotificationEventArgs e)
        {
            this.OnChannelsChangedNotify();

            return;
        }

        private void InteropService_SpareChannelsChangedNotification(object sender, SpareChannelsChangedNotificationEventArgs e)
        {
            this.OnChannelsChangedNotify();

            return;
        }

        private void InteropService_DescriptionChangedNotification(object sender, DescriptionChangedNotificationEventArgs e)
        {
            this.OnChannelsChangedNotify();

            return;
        }

        #endregion
    }
}
