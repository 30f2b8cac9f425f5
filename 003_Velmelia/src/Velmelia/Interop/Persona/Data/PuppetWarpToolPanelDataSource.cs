/*
 * Holds puppet warp panel state: editable mode, density, expansion, mesh visibility, rotation mode
 * and angle, plus read-only flags and four commands. Editable properties follow the compare,
 * store, hook, PropertyChanged order, so nothing fires when a value is set to what it already is.
 * HasSelection, AngleEnabled and CanRemoveAll expose only getters, so only code inside the class
 * can change them, and these accessors raise no notification. The command properties return the
 * stored DelegateCommand references, which are null until assigned.
 */
namespace Velmelia.Interop.Persona.Data
{
    #region 

    using System.Runtime.InteropServices;

    using Velmelia.Interop.Persona.Commands;

    #endregion

    public partial class PuppetWarpToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The live flag is passed unchanged to the EffectToolPanelDataSource constructor.
        /// </summary>
        public PuppetWarpToolPanelDataSource(bool live) : base(live) { }

        // Properties
        public virtual int Mode
        {
            set
            {
                // Mode and RotationMode are plain ints stored without range checks, so any integer
                // reaches OnModeChanged or OnRotationModeChanged.
                if (this.m_mode != value)
                {
                    this.m_mode = value;
                    this.OnModeChanged();
                    this.OnPropertyChanged("Mode");
                }
            }
            get
            {
                return this.m_mode;
            }
        }
        public virtual int Density
        {
            set
            {
                if (this.m_density != value)
                {
                    this.m_density = value;
                    this.OnDensityChanged();
                    this.OnPropertyChanged("Density");
                }
            }
            get
            {
                return this.m_density;
            }
        }
        public virtual double Expansion
        {
            set
            {
                if (this.m_expansion != value)
                {
                    this.m_expansion = value;
                    this.OnExpansionChanged();
                    this.OnPropertyChanged("Expansion");
                }
            }
            get
            {
                return this.m_expansion;
            }
        }
        public virtual bool ShowMesh
        {
            // ShowMesh is marshalled as a one-byte bool for both the setter parameter and the
            // getter return.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_showMesh != value)
                {
                    this.m_showMesh = value;
                    this.OnShowMeshChanged();
                    this.OnPropertyChanged("ShowMesh");
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_showMesh;
            }
        }
        public virtual int RotationMode
        {
            set
            {
                if (this.m_rotationMode != value)
                {
                    this.m_rotationMode = value;
                    this.OnRotationModeChanged();
                    this.OnPropertyChanged("RotationMode");
                }
            }
            get
            {
                return this.m_rotationMode;
            }
        }
        public virtual double Angle
        {
            set
            {
                // Angle uses double inequality, so NaN is treated as a change on every assignment.
                if (this.m_angle != value)
                {
                    this.m_angle = value;
                    this.OnAngleChanged();
                    this.OnPropertyChanged("Angle");
                }
            }
            get
            {
                return this.m_angle;
            }
        }
        /// <summary>
        /// There is no setter, so bindings see a change to m_hasSelection only if whatever code
        /// writes the field also raises PropertyChanged for it.
        /// </summary>
        public virtual bool HasSelection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_hasSelection;
            }
        }
        /// <summary>
        /// AngleEnabled only reports a stored flag. The Angle setter does not consult it, so Angle
        /// can still be assigned while this is false.
        /// </summary>
        public virtual bool AngleEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_angleEnabled;
            }
        }
        public virtual bool CanRemoveAll
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_canRemoveAll;
            }
        }
        /// <summary>
        /// Returns the same DelegateCommand instance on every read until the field is reassigned,
        /// and null if it was never assigned.
        /// </summary>
        public virtual DelegateCommand PinForwardCommand
        {
            get
            {
                return this.m_pinForwardCommand;
            }
        }

        public virtual DelegateCommand PinBackwardCommand
        {
            get
            {
                return this.m_pinBackwardCommand;
            }
        }

        public virtual DelegateCommand RemovePinsCommand
        {
            get
            {
                return this.m_removePinsCommand;
            }
        }

        public virtual DelegateCommand RemoveAllCommand
        {
            get
            {
                return this.m_removeAllCommand;
            }
        }

        // Private Data Members
        private int m_mode;
        /// <summary>
        /// The three read-only flags default to false, and the four command fields default to null
        /// until assigned.
        /// </summary>
        private int m_density;
        private double m_expansion;
        private bool m_showMesh;
        private int m_rotationMode;
        private double m_angle;
        private bool m_hasSelection;
        private bool m_angleEnabled;
        private bool m_canRemoveAll;
        private DelegateCommand m_pinForwardCommand;
        private DelegateCommand m_pinBackwardCommand;
        private DelegateCommand m_removePinsCommand;
        private DelegateCommand m_removeAllCommand;
    }
}
