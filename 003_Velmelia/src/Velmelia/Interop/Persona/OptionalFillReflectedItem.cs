/*
 * Holds the state behind an optional fill control as observable properties: a fill source, a
 * colour profile, display flags, four bound commands and an IsSet flag recording whether the
 * optional value is set. Setters raise a change notification named after the property only when
 * the value changes, except that a user write to IsSet with an unchanged value still calls
 * OnIsSetChanged. OnBegin, OnContinue and OnEnd hide and show the current view's tool around calls
 * to SetValueFromFill. Dispose releases the colour profile before the base cleanup runs.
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

    public partial class OptionalFillReflectedItem : ObservableOptionalBase
    {
        private ICommand m_begincommand;
        private ICommand m_command;
        private ICommand m_previewCommand;
        private ICommand m_cancelCommand;
        /// <summary>
        /// Not touched by ReleaseResources; only the colour profile is disposed there.
        /// </summary>
        private IFillDataSource m_fill;
        private ColourProfiles m_colourProfile;
        private bool m_allowNone;
        /// <summary>
        /// Whether the optional fill is set; written through SetIsSet so the user flag reaches
        /// OnIsSetChanged.
        /// </summary>
        private bool m_isSet;
        private bool m_solidFillOnly;
        private bool m_hideTool;

        /// <summary>
        /// Disposes the profile through a local copy and nulls the field, so ColourProfile returns
        /// null afterwards; the fill field is left as it is.
        /// </summary>
        private void ReleaseResources()
        {
            ColourProfiles profiles = this.m_colourProfile;
            if (profiles != null)
            {
                ((IDisposable)profiles).Dispose();
            }
            this.m_colourProfile = null;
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
        /// A write through the property counts as a user change and forwards to SetFill with user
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
        /// Reference comparison: the same instance does nothing, while a distinct object replaces
        /// the fill and raises Fill even if it holds equal data.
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
                // The previous profile is not disposed on replacement; ReleaseResources disposes
                // only the current one.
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
                if (this.m_allowNone != value)
                {
                    this.m_allowNone = value;
                    this.OnPropertyChanged("AllowNone");
                }
            }
        }

        public virtual bool IsSet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isSet;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Property writes are treated as user writes.
                this.SetIsSet(value, true);
            }
        }

        /// <summary>
        /// On a change, OnIsSetChanged runs before the IsSet notification, so its work is done
        /// before listeners hear of it. With an unchanged value, only a user call reaches the hook:
        /// a user writing true while IsSet is already true runs OnIsSetChanged without a
        /// notification, while a non-user call with the same value does nothing.
        /// </summary>
        public void SetIsSet([MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (this.m_isSet != value)
            {
                this.m_isSet = value;
                this.OnIsSetChanged(user);
                this.OnPropertyChanged("IsSet");
            }
            else if (user)
            {
                this.OnIsSetChanged(user);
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

        /// <summary>
        /// With HideTool true, hides the tool of the current view from the document view service;
        /// when there is no current view nothing is hidden.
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
        /// Passes true to SetValueFromFill; OnEnd passes false for the closing call.
        /// </summary>
        protected void OnContinue(object @object)
        {
            this.SetValueFromFill(true);
        }

        protected void OnEnd(object @object)
        {
            // The value is applied before ShowTool, while the tool is still hidden.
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
        /// With disposing true, base.Dispose(true) runs in finally so it still happens if
        /// ReleaseResources throws; with false, the profile is left untouched and only the base
        /// runs.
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
