/*
 * Exposes the perspective panel's commands, capability flags and options to bindings. The five
 * command properties and the three Can* flags are read-only here and start as null or false. The
 * settable options (dual planes, auto clip, grid and mode) all follow one pattern: compare, store,
 * call the matching change hook, then raise PropertyChanged. Bool accessors are marshalled as
 * one-byte values.
 */
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    public partial class PerspectiveToolPanelDataSource : EffectToolPanelDataSource
    {
        public PerspectiveToolPanelDataSource(bool live) : base(live) { }

        /// <summary>
        /// Each command field starts null and is read only through its property below, so a binding
        /// sees null until the field is assigned.
        /// </summary>
        private DelegateCommand m_selectDestinationCommand = null;
        private DelegateCommand m_rotateCWCommand = null;
        private DelegateCommand m_rotateACWCommand = null;
        private DelegateCommand m_flipHorizontalCommand = null;
        private DelegateCommand m_flipVerticalCommand = null;
        /// <summary>
        /// The Can* flags are read by the getters below, have no setters in this class and start
        /// false.
        /// </summary>
        private bool m_canUseDualPlanes = false;
        private bool m_useDualPlanes = false;
        private bool m_canAutoClip = false;
        private bool m_canSelectDest = false;
        private bool m_autoClip = false;
        private bool m_showGrid = false;
        private int m_mode = 0;

        public virtual DelegateCommand SelectDestinationCommand => this.m_selectDestinationCommand;

        public virtual DelegateCommand RotateCWCommand => this.m_rotateCWCommand;

        public virtual DelegateCommand RotateACWCommand => this.m_rotateACWCommand;

        /// <summary>
        /// The property name is spelled FlipHorizonalCommand, and bindings must use that exact
        /// spelling.
        /// </summary>
        public virtual DelegateCommand FlipHorizonalCommand => this.m_flipHorizontalCommand;

        public virtual DelegateCommand FlipVerticalCommand => this.m_flipVerticalCommand;

        public virtual bool CanUseDualPlanes
        {
            // U1 marshals the bool as a single byte (0 or 1) rather than the default four-byte
            // Win32 BOOL; the same attribute appears on every bool accessor here.
            [return: MarshalAs(UnmanagedType.U1)]
            get => this.m_canUseDualPlanes;
        }

        public virtual bool UseDualPlanes
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => this.m_useDualPlanes;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Equal values return without notifying, so rebinding the same value does not
                // rerun OnUseDualPlanesChanged.
                if (this.m_useDualPlanes != value)
                {
                    this.m_useDualPlanes = value;
                    this.OnUseDualPlanesChanged();
                    this.OnPropertyChanged("UseDualPlanes");
                }
            }
        }

        public virtual bool CanAutoClip
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => this.m_canAutoClip;
        }

        public virtual bool CanSelectDest
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => this.m_canSelectDest;
        }

        public virtual bool AutoClip
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => this.m_autoClip;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_autoClip != value)
                {
                    this.m_autoClip = value;
                    this.OnAutoClipChanged();
                    this.OnPropertyChanged("AutoClip");
                }
            }
        }

        public virtual bool ShowGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => this.m_showGrid;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_showGrid != value)
                {
                    this.m_showGrid = value;
                    this.OnShowGridChanged();
                    this.OnPropertyChanged("ShowGrid");
                }
            }
        }

        /// <summary>
        /// Mode is a plain int with no range check here, so any value is stored and notified.
        /// </summary>
        public virtual int Mode
        {
            get => this.m_mode;
            set
            {
                if (this.m_mode != value)
                {
                    this.m_mode = value;
                    this.OnModeChanged();
                    this.OnPropertyChanged("Mode");
                }
            }
        }
    }
}
