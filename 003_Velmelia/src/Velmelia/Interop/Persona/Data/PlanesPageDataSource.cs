/*
 * Serves as the bindable data source for a planes page. The constructor builds one command object
 * per page action, and the properties expose those commands plus state flags, raising a
 * property-change event only when a new value differs from the stored one. AttachNotifications
 * subscribes to selection, snapping, grid, tool-option and view-tool events, and each of those
 * handlers, like a document change, just calls UpdateUI to refresh the page state.
 * DetachNotifications removes exactly the handlers Attach added, so the two calls are meant to be
 * paired around the page's active lifetime.
 */
using System;
using System.Linq;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Datasource for the planes page.
    /// </summary>
    public partial class PlanesPageDataSource : DataSource
    {
        /// <summary>
        /// Builds every command up front, so their getters return non-null commands once
        /// construction has completed; the delegate-backed commands forward their parameter to
        /// handler methods on this instance.
        /// </summary>
        public PlanesPageDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // If any command constructor throws, the object is never handed to the caller, so the
            // catch disposes the base state here before rethrowing; the bare throw keeps the
            // original exception and its stack trace.
            try
            {
                this.m_editInPlaneCommand = new DelegateCommand((obj) => this.OnEditInPlane(obj));
                this.m_fitToPlaneCommand = new CorrectToPlaneCommand();
                this.m_flipHorizontalCommand = new PlanarFlipHorzCommand();
                this.m_flipVerticalCommand = new PlanarFlipVertCommand();
                this.m_rotateAnticlockwiseCommand = new PlanarRotAntiClockwiseCommand();
                this.m_rotateClockwiseCommand = new PlanarRotClockwiseCommand();
                // Method-group form; it forwards the command parameter just like the lambdas
                // around it.
                this.m_setSnappingPlaneCommand = new DelegateCommand(this.OnSetSnappingPlane);

                // Grid settings and grid modification are separate commands, each bound to its own
                // handler.
                this.m_gridSettingsCommand = new DelegateCommand((obj) => this.OnGridSettings(obj));
                this.m_modifyGridCommand = new DelegateCommand((obj) => this.OnModifyGrid(obj));

                // The enable command follows the same delegate pattern; its handler receives the
                // bound parameter unchanged.
                this.m_enablePlanesCommand = new DelegateCommand((obj) => this.OnEnablePlanes(obj));
            }
            catch
            {
                // Dispose(true) takes the managed-disposal path; it has to run here because no
                // caller will ever hold a reference it could dispose.
                base.Dispose(true);
                throw;
            }
            
        }

        #region data bound properties

        /// <summary>
        /// Gets or sets the SetSnappingPlaneCommand.
        /// </summary>
        public virtual DelegateCommand SetSnappingPlaneCommand
        {
            get { return this.m_setSnappingPlaneCommand; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the command's Equals,
                // so reassigning the same command raises no change event; every setter below
                // repeats this guard.
                if (!object.Equals(this.m_setSnappingPlaneCommand, value))
                {
                    this.m_setSnappingPlaneCommand = value;
                    // The string must match the property name exactly, or bound views will not
                    // refresh.
                    this.OnPropertyChanged("SetSnappingPlaneCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the EditInPlaneCommand.
        /// </summary>
        public virtual DelegateCommand EditInPlaneCommand
        {
            get { return this.m_editInPlaneCommand; }
            set
            {
                if (!object.Equals(this.m_editInPlaneCommand, value))
                {
                    this.m_editInPlaneCommand = value;
                    this.OnPropertyChanged("EditInPlaneCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FitToPlaneCommand.
        /// </summary>
        public virtual Command FitToPlaneCommand
        {
            // FitToPlane and the flip and rotate commands are typed as Command rather than
            // DelegateCommand, so any Command can be assigned through these setters.
            get { return this.m_fitToPlaneCommand; }
            set
            {
                if (!object.Equals(this.m_fitToPlaneCommand, value))
                {
                    this.m_fitToPlaneCommand = value;
                    this.OnPropertyChanged("FitToPlaneCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FlipHorizontalCommand.
        /// </summary>
        public virtual Command FlipHorizontalCommand
        {
            get { return this.m_flipHorizontalCommand; }
            set
            {
                if (!object.Equals(this.m_flipHorizontalCommand, value))
                {
                    this.m_flipHorizontalCommand = value;
                    this.OnPropertyChanged("FlipHorizontalCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FlipVerticalCommand.
        /// </summary>
        public virtual Command FlipVerticalCommand
        {
            get { return this.m_flipVerticalCommand; }
            set
            {
                if (!object.Equals(this.m_flipVerticalCommand, value))
                {
                    this.m_flipVerticalCommand = value;
                    this.OnPropertyChanged("FlipVerticalCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the RotateAnticlockwiseCommand.
        /// </summary>
        public virtual Command RotateAnticlockwiseCommand
        {
            get { return this.m_rotateAnticlockwiseCommand; }
            set
            {
                if (!object.Equals(this.m_rotateAnticlockwiseCommand, value))
                {
                    this.m_rotateAnticlockwiseCommand = value;
                    this.OnPropertyChanged("RotateAnticlockwiseCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the RotateClockwiseCommand.
        /// </summary>
        public virtual Command RotateClockwiseCommand
        {
            get { return this.m_rotateClockwiseCommand; }
            set
            {
                if (!object.Equals(this.m_rotateClockwiseCommand, value))
                {
                    this.m_rotateClockwiseCommand = value;
                    this.OnPropertyChanged("RotateClockwiseCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the GridSettingsCommand.
        /// </summary>
        public virtual DelegateCommand GridSettingsCommand
        {
            get { return this.m_gridSettingsCommand; }
            set
            {
                if (!object.Equals(this.m_gridSettingsCommand, value))
                {
                    this.m_gridSettingsCommand = value;
                    this.OnPropertyChanged("GridSettingsCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ModifyGridCommand.
        /// </summary>
        public virtual DelegateCommand ModifyGridCommand
        {
            get { return this.m_modifyGridCommand; }
            set
            {
                if (!object.Equals(this.m_modifyGridCommand, value))
                {
                    this.m_modifyGridCommand = value;
                    this.OnPropertyChanged("ModifyGridCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the EnablePlanesCommand
        /// </summary>
        public virtual DelegateCommand EnablePlanesCommand
        {
            get { return m_enablePlanesCommand; }
            set
            {
                if (!object.Equals(m_enablePlanesCommand, value))
                {
                    this.m_enablePlanesCommand = value;
                    this.OnPropertyChanged("EnablePlanesCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the IsEditInPlane flag.
        /// </summary>
        public virtual bool IsEditInPlane
        {
            get { return this.m_isEditInPlane; }
            set
            {
                // For bool values both operands are boxed and compared by value, so writing true
                // over true is a no-op and raises nothing.
                if (!object.Equals(this.m_isEditInPlane, value))
                {
                    this.m_isEditInPlane = (bool) value;
                    this.OnPropertyChanged("IsEditInPlane");
                }
            }
        }

        /// <summary>
        /// Gets or sets the IsEnabled flag.
        /// </summary>
        public virtual bool IsEnabled
        {
            // This is the page-level flag; it is independent of the per-channel IsEnabled on
            // EquationChannel.
            get { return m_isEnabled; }
            set 
            {
                if (!object.Equals(this.m_isEnabled, value))
                {
                    this.m_isEnabled = (bool) value;
                    this.OnPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Does the current document have a planes warning
        /// </summary>
        public virtual bool HasPlanesWarning
        {
            get { return m_hasPlanesWarning; }
            set
            {
                if (!object.Equals(this.m_hasPlanesWarning, value))
                {
                    this.m_hasPlanesWarning = (bool)value;
                    this.OnPropertyChanged("HasPlanesWarning");
                }
            }
        }


        /// <summary>
        /// Is the isometric view available
        /// </summary>
        public virtual bool IsIsometricViewAvailable
        {
            get { return m_isIsometricViewAvailable; }
            set
            {
                // Bindings are notified only on a real transition, e.g. false to true, not on
                // repeated writes of false.
                if (!object.Equals(this.m_isIsometricViewAvailable, value))
                {
                    this.m_isIsometricViewAvailable = value;
                    this.OnPropertyChanged("IsIsometricViewAvailable");
                }
            }
        }

        /// <summary>
        /// Gets or sets the current snapping plane
        /// </summary>
        public virtual SnappingPlane CurrentSnappingPlane
        {
            get { return m_eSnappingPlane; }
            set
            {
                // The boxed enum values compare by value, so assigning the plane already held
                // raises no event.
                if (!object.Equals(m_eSnappingPlane, value))
                {
                    m_eSnappingPlane = value;
                    OnPropertyChanged("CurrentSnappingPlane");
                }
            }
        }
        #endregion

        /// <summary>
        /// Attach notification handlers to the appropriate services.
        /// </summary>
        public void AttachNotifications()
        {
            // Fetches the interop service and wires five of its notifications; each += adds
            // another delegate, so calling this twice without a detach would run UpdateUI twice
            // per event.
            InteropService phservice = this.GetService<InteropService>();

            phservice.NewSelectionNotification += this.OnNewSelectionNotification;
            phservice.SnappingSetupChangedNotification += this.OnSnappingSetupChangedNotification;
            phservice.DocSnappingGridChangedNotification += this.OnDocSnappingGridChangedNotification;
            phservice.SnappingGridPropsChangedNotification += this.OnSnappingGridPropsChangedNotification;
            phservice.HandleToolOptionsChangedNotification += this.OnHandleToolOptionsChangedNotification;

            // View-tool changes come from a separate notification service, not from the interop
            // service.
            var notificationService = this.GetService<Services.INotificationService>();
            notificationService.CurrentViewToolChanged += this.NotificationService_CurrentViewToolChanged;

            // Refreshes right away so the page matches the current document without waiting for
            // the first notification.
            this.UpdateUI();
        }

        /// <summary>
        /// Detach notification handlers from the appropriate services.
        /// </summary>
        public void DetachNotifications()
        {
            // The services are looked up again rather than stored; removal matches by target and
            // method, so it must reach the same service instances Attach subscribed to.
            InteropService phservice = this.GetService<InteropService>();

            phservice.NewSelectionNotification -= this.OnNewSelectionNotification;
            phservice.SnappingSetupChangedNotification -= this.OnSnappingSetupChangedNotification;
            phservice.DocSnappingGridChangedNotification -= this.OnDocSnappingGridChangedNotification;
            phservice.SnappingGridPropsChangedNotification -= this.OnSnappingGridPropsChangedNotification;
            phservice.HandleToolOptionsChangedNotification -= this.OnHandleToolOptionsChangedNotification;

            // Mirrors Attach: the view-tool handler is removed from the notification service
            // separately from the interop handlers.
            var notificationService = this.GetService<Services.INotificationService>();
            notificationService.CurrentViewToolChanged -= this.NotificationService_CurrentViewToolChanged;


            // prevent GC collection of this object while unmanaged code above is executing otherwise
            // the current DataSource can get finalized.
            System.GC.KeepAlive(this);
        }

        #region Command Implementations

        /// <summary>
        /// Handler behind GridSettingsCommand; the command parameter is ignored and the panel
        /// service opens the grid and axis manager.
        /// </summary>
        protected void OnGridSettings(object @object)
        {
            this.GetService<IPanelService>().ShowGridAndAxisManager();
            System.GC.KeepAlive(this); // prevent GC collection of this object while unmanaged code above is executing
        }

        #endregion //Command Implementations

        #region Notifications

        /// <summary>
        /// Every notification handler here ignores its sender and event arguments and does a full
        /// UpdateUI, so which event fired makes no difference to the refresh.
        /// </summary>
        protected void NotificationService_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
        {
            this.UpdateUI();
        }

        /// <summary>
        /// Snapping setup, document grid, grid property and handle tool option changes each trigger
        /// that same refresh.
        /// </summary>
        protected void OnSnappingSetupChangedNotification(object sender, SnappingSetupChangedNotificationEventArgs e)
        {
            this.UpdateUI();
        }

        protected void OnDocSnappingGridChangedNotification(object sender, DocSnappingGridChangedNotificationEventArgs e)
        {
            this.UpdateUI();
        }

        protected void OnSnappingGridPropsChangedNotification(object sender, SnappingGridPropsChangedNotificationEventArgs e)
        {
            this.UpdateUI();
        }

        protected void OnHandleToolOptionsChangedNotification(object sender, HandleToolOptionsChangedNotificationEventArgs e)
        {
            this.UpdateUI();
        }

        protected void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            this.UpdateUI();
        }

        #endregion // Notifications

        #region Overrides

        /// <summary>
        /// Document switches go through the same UpdateUI path as the service notifications.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            this.UpdateUI();
        }

        #endregion //Overrides

        #region Fields

        /// <summary>
        /// The command fields assigned in the constructor change afterwards only through their
        /// property setters.
        /// </summary>
        private DelegateCommand m_editInPlaneCommand;
        private Command m_fitToPlaneCommand;
        private Command m_flipHorizontalCommand;
        private Command m_flipVerticalCommand;
        private Command m_verticalInnerCommand;
        private Command m_rotateAnticlockwiseCommand;
        private Command m_rotateClockwiseCommand;
        private DelegateCommand m_setSnappingPlaneCommand;

        private DelegateCommand m_gridSettingsCommand;
        private DelegateCommand m_modifyGridCommand;

        private DelegateCommand m_enablePlanesCommand;

        /// <summary>
        /// These flags start false, so the first assignment of true through a setter raises a
        /// change event.
        /// </summary>
        private bool m_isEnabled;
        private bool m_isEditInPlane;
        private bool m_hasPlanesWarning = false;
        private bool m_isIsometricViewAvailable;

        /// <summary>
        /// Starts at the SnappingPlane enum's zero value until CurrentSnappingPlane is set.
        /// </summary>
        private SnappingPlane m_eSnappingPlane;

        #endregion //Fields
    }
}
