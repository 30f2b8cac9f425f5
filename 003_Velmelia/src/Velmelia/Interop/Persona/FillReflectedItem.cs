/*
 * Holds the state behind a fill editing control as observable properties: a fill source, a colour
 * profile, display flags, a selected node index, an icon and four bound commands. Each setter
 * stores the new value and raises a change notification named after the property only when the
 * value differs, comparing objects by reference and bools, ints and strings by value. OnBegin,
 * OnContinue and OnEnd make up one interaction: OnBegin may hide the current view's tool,
 * OnContinue and OnEnd call SetValueFromFill with true and false, and OnEnd shows the tool again.
 * Dispose releases the profile and fill before the base cleanup runs.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Interop.Persona.Services;
    using Velmelia.Interop.Persona.UserInterface;

    public partial class FillReflectedItem : ObservablePropertyBase
    {
        /// <summary>
        /// Cleared by ReleaseResources, which disposes it first, but only when the object
        /// implements IDisposable.
        /// </summary>
        private IFillDataSource m_fill;
        /// <summary>
        /// Disposed and cleared by ReleaseResources, so a profile assigned here should not be used
        /// elsewhere once this item is disposed.
        /// </summary>
        private ColourProfiles m_colourProfile;
        private bool m_allowNone;
        private bool m_solidFillOnly;
        private bool m_hideTool;
        private bool m_isStroke;
        private int m_selectedNode;
        private string m_icon;
        /// <summary>
        /// These commands are stored and reported through change notifications here.
        /// </summary>
        private ICommand m_begincommand;
        private ICommand m_command;
        private ICommand m_previewCommand;
        private ICommand m_cancelCommand;

        /// <summary>
        /// Copies the profile to a local before disposing it, then nulls the field so a later
        /// ColourProfile read returns null instead of a disposed object. The as-cast lets fills
        /// that don't implement IDisposable skip disposal, and the fill field is cleared either
        /// way.
        /// </summary>
        private void ReleaseResources()
        {
            IDisposable disposable;
            ColourProfiles profiles = this.m_colourProfile;
            if (profiles != null)
            {
                ((IDisposable)profiles).Dispose();
            }
            this.m_colourProfile = null;
            disposable = this.m_fill as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            this.m_fill = null;
        }

        /// <summary>
        /// A write through the property counts as a user change: it forwards to SetFill with user
        /// set to true.
        /// </summary>
        public virtual IFillDataSource Fill
        {
            get
            {
                return this.m_fill;
            }
            set
            {
                this.SetFill(value, true);
            }
        }

        /// <summary>
        /// Compares by reference, so assigning an equal but distinct fill object still replaces it
        /// and raises Fill, while assigning the same instance does nothing.
        /// </summary>
        public void SetFill(IFillDataSource value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (!object.ReferenceEquals(this.m_fill, value))
            {
                this.m_fill = value;
                this.OnPropertyChanged("Fill");
            }
        }

        private void OnFillChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        public virtual ColourProfiles ColourProfile
        {
            get
            {
                return this.m_colourProfile;
            }
            set
            {
                // Replacing the profile does not dispose the old one; ReleaseResources disposes
                // only whatever profile is current at that time.
                if (!object.ReferenceEquals(this.m_colourProfile, value))
                {
                    this.m_colourProfile = value;
                    this.OnPropertyChanged("ColourProfile");
                }
            }
        }

        public virtual bool AllowNone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_allowNone;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The same pattern covers every flag: setting AllowNone to false while it is
                // already false raises no notification.
                if (this.m_allowNone != value)
                {
                    this.m_allowNone = value;
                    this.OnPropertyChanged("AllowNone");
                }
            }
        }

        public virtual bool SolidFillOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_solidFillOnly;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_solidFillOnly != value)
                {
                    this.m_solidFillOnly = value;
                    this.OnPropertyChanged("SolidFillOnly");
                }
            }
        }

        public virtual bool HideTool
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hideTool;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_hideTool != value)
                {
                    this.m_hideTool = value;
                    this.OnPropertyChanged("HideTool");
                }
            }
        }

        public virtual bool IsStroke
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isStroke;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_isStroke != value)
                {
                    this.m_isStroke = value;
                    this.OnPropertyChanged("IsStroke");
                }
            }
        }

        public virtual int SelectedNode
        {
            get
            {
                return this.m_selectedNode;
            }
            set
            {
                // Any int is accepted, including negatives; no range check is made here.
                if (this.m_selectedNode != value)
                {
                    this.m_selectedNode = value;
                    this.OnPropertyChanged("SelectedNode");
                }
            }
        }

        public virtual string Icon
        {
            get
            {
                return this.m_icon;
            }
            set
            {
                // String != compares contents, so a new string with the same characters raises
                // nothing, while null to an empty string counts as a change.
                if (this.m_icon != value)
                {
                    this.m_icon = value;
                    this.OnPropertyChanged("Icon");
                }
            }
        }

        public virtual ICommand BeginCommand
        {
            get
            {
                return this.m_begincommand;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_begincommand, value))
                {
                    this.m_begincommand = value;
                    this.OnPropertyChanged("BeginCommand");
                }
            }
        }

        public virtual ICommand Command
        {
            get
            {
                return this.m_command;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_command, value))
                {
                    this.m_command = value;
                    this.OnPropertyChanged("Command");
                }
            }
        }

        public virtual ICommand PreviewCommand
        {
            get
            {
                return this.m_previewCommand;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_previewCommand, value))
                {
                    this.m_previewCommand = value;
                    this.OnPropertyChanged("PreviewCommand");
                }
            }
        }

        public virtual ICommand CancelCommand
        {
            get
            {
                return this.m_cancelCommand;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_cancelCommand, value))
                {
                    this.m_cancelCommand = value;
                    this.OnPropertyChanged("CancelCommand");
                }
            }
        }

        /// <summary>
        /// When HideTool is true it asks the application's document view service for the current
        /// view and hides its tool; with no current view that step is skipped. HideTool is read
        /// through the virtual property, so an override changes this decision.
        /// </summary>
        protected void OnBegin(object @object)
        {
            if (this.HideTool)
            {
                IDocumentView view = Application.Current.GetService<IDocumentViewService>().CurrentView;
                if (view != null)
                {
                    view.HideTool();
                }
            }
            // Keeps this object reachable until the handler has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes true to SetValueFromFill, whereas OnEnd passes false; this flag is the only
        /// difference between the two calls.
        /// </summary>
        protected void OnContinue(object @object)
        {
            this.SetValueFromFill(true);
        }

        protected void OnEnd(object @object)
        {
            // The final SetValueFromFill runs before the tool is shown again, so it is applied
            // while the tool is still hidden.
            this.SetValueFromFill(false);
            if (this.HideTool)
            {
                IDocumentView view = Application.Current.GetService<IDocumentViewService>().CurrentView;
                if (view != null)
                {
                    view.ShowTool();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing true, ReleaseResources runs inside try so base.Dispose(true) still runs
        /// if releasing throws. With false, ReleaseResources is skipped, leaving the fill and
        /// profile untouched, and only base.Dispose(false) runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
