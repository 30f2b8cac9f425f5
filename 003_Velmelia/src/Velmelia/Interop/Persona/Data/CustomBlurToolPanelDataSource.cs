/*
 * Keeps the settings of a custom blur panel: twenty-five kernel weights in a float list, plus a
 * divisor, an offset and a normalise flag. Every setter compares the new value with the stored
 * one. Only when they differ does it store the value, call a change hook for its group and then
 * raise PropertyChanged with the property's own name. The kernel weights and the normalise flag
 * share the OnKernelChanged hook, while divisor and offset each have their own. The list must
 * already hold at least twenty-five entries before any Kernel accessor runs.
 */
namespace Velmelia.Interop.Persona.Data
{
    #region 

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    #endregion

    public partial class CustomBlurToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The live flag is passed unchanged to the EffectToolPanelDataSource constructor.
        /// </summary>
        public CustomBlurToolPanelDataSource(bool live) : base(live) { }

        #region Properties
        /// <summary>
        /// Weight at index 0 of m_kernel. Kernel1 through Kernel24 repeat the same pattern for
        /// indices 1 to 24, so together they cover a 25-entry list in full.
        /// </summary>
        public virtual float Kernel0
        {
            // The getter reads the list slot each time, so it reflects any write made through the
            // setter or directly to m_kernel.
            get
            {
                // Reading a missing index throws ArgumentOutOfRangeException from List<float>, so
                // m_kernel must be non-null and hold at least 25 items.
                float Result = this.m_kernel[0];
                // The value is read into a local before GC.KeepAlive is called, so the instance
                // stays reachable until the read has completed; the local is what gets returned.
                GC.KeepAlive(this);
                return Result;
            }
            // Writes go straight into the existing list slot, so the list is changed in place
            // rather than replaced.
            set
            {
                // This uses float inequality, so setting the same value again does nothing. NaN
                // never equals itself, so assigning NaN fires both notifications every time. 0.0f
                // and -0.0f compare equal, so switching between them stores nothing.
                if (this.m_kernel[0] != value)
                {
                    this.m_kernel[0] = value;
                    // The hook runs before PropertyChanged, so PropertyChanged listeners observe
                    // whatever state OnKernelChanged has produced.
                    this.OnKernelChanged();
                    // The string must match the property name exactly for name-based bindings to
                    // refresh; each KernelN setter passes its own name.
                    this.OnPropertyChanged("Kernel0");
                }
            }
        }
        #endregion

        #region Accesors
        public virtual float Kernel1
        {
            get
            {
                float Result = this.m_kernel[1];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[1] != value)
                {
                    this.m_kernel[1] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel1");
                }
            }
        }
        public virtual float Kernel2
        {
            get
            {
                float Result = this.m_kernel[2];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[2] != value)
                {
                    this.m_kernel[2] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel2");
                }
            }
        }
        public virtual float Kernel3
        {
            get
            {
                float Result = this.m_kernel[3];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[3] != value)
                {
                    this.m_kernel[3] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel3");
                }
            }
        }
        public virtual float Kernel4
        {
            get
            {
                float Result = this.m_kernel[4];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[4] != value)
                {
                    this.m_kernel[4] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel4");
                }
            }
        }
        public virtual float Kernel5
        {
            get
            {
                float Result = this.m_kernel[5];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[5] != value)
                {
                    this.m_kernel[5] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel5");
                }
            }
        }
        public virtual float Kernel6
        {
            get
            {
                float Result = this.m_kernel[6];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[6] != value)
                {
                    this.m_kernel[6] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel6");
                }
            }
        }
        public virtual float Kernel7
        {
            get
            {
                float Result = this.m_kernel[7];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[7] != value)
                {
                    this.m_kernel[7] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel7");
                }
            }
        }
        public virtual float Kernel8
        {
            get
            {
                float Result = this.m_kernel[8];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[8] != value)
                {
                    this.m_kernel[8] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel8");
                }
            }
        }
        public virtual float Kernel9
        {
            get
            {
                float Result = this.m_kernel[9];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[9] != value)
                {
                    this.m_kernel[9] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel9");
                }
            }
        }
        /// <summary>
        /// Each KernelN property is virtual, so an override can replace the comparison and
        /// notifications for that single index.
        /// </summary>
        public virtual float Kernel10
        {
            get
            {
                float Result = this.m_kernel[10];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[10] != value)
                {
                    this.m_kernel[10] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel10");
                }
            }
        }
        public virtual float Kernel11
        {
            get
            {
                float Result = this.m_kernel[11];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[11] != value)
                {
                    this.m_kernel[11] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel11");
                }
            }
        }
        public virtual float Kernel12
        {
            get
            {
                float Result = this.m_kernel[12];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[12] != value)
                {
                    this.m_kernel[12] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel12");
                }
            }
        }
        public virtual float Kernel13
        {
            get
            {
                float Result = this.m_kernel[13];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[13] != value)
                {
                    this.m_kernel[13] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel13");
                }
            }
        }
        public virtual float Kernel14
        {
            get
            {
                float Result = this.m_kernel[14];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[14] != value)
                {
                    this.m_kernel[14] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel14");
                }
            }
        }
        public virtual float Kernel15
        {
            get
            {
                float Result = this.m_kernel[15];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[15] != value)
                {
                    this.m_kernel[15] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel15");
                }
            }
        }
        public virtual float Kernel16
        {
            get
            {
                float Result = this.m_kernel[16];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[16] != value)
                {
                    this.m_kernel[16] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel16");
                }
            }
        }
        public virtual float Kernel17
        {
            get
            {
                float Result = this.m_kernel[17];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[17] != value)
                {
                    this.m_kernel[17] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel17");
                }
            }
        }
        public virtual float Kernel18
        {
            get
            {
                float Result = this.m_kernel[18];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[18] != value)
                {
                    this.m_kernel[18] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel18");
                }
            }
        }
        public virtual float Kernel19
        {
            get
            {
                float Result = this.m_kernel[19];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[19] != value)
                {
                    this.m_kernel[19] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel19");
                }
            }
        }
        public virtual float Kernel20
        {
            get
            {
                float Result = this.m_kernel[20];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[20] != value)
                {
                    this.m_kernel[20] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel20");
                }
            }
        }
        public virtual float Kernel21
        {
            get
            {
                float Result = this.m_kernel[21];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[21] != value)
                {
                    this.m_kernel[21] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel21");
                }
            }
        }
        public virtual float Kernel22
        {
            get
            {
                float Result = this.m_kernel[22];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[22] != value)
                {
                    this.m_kernel[22] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel22");
                }
            }
        }
        public virtual float Kernel23
        {
            get
            {
                float Result = this.m_kernel[23];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[23] != value)
                {
                    this.m_kernel[23] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel23");
                }
            }
        }
        /// <summary>
        /// Index 24 is the highest one any accessor touches, which is what sets the 25-entry
        /// minimum for m_kernel.
        /// </summary>
        public virtual float Kernel24
        {
            get
            {
                float Result = this.m_kernel[24];
                GC.KeepAlive(this);
                return Result;
            }
            set
            {
                if (this.m_kernel[24] != value)
                {
                    this.m_kernel[24] = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Kernel24");
                }
            }
        }
        /// <summary>
        /// Divisor is stored as a double, unlike the float kernel weights, and a change calls
        /// OnDivisorChanged rather than OnKernelChanged. No range check is applied, so zero or
        /// negative values are stored as given.
        /// </summary>
        public virtual double Divisor
        {
            set
            {
                // A Divisor equal to the current one is ignored. A NaN Divisor always counts as
                // changed.
                if (this.m_divisor != value)
                {
                    this.m_divisor = value;
                    this.OnDivisorChanged();
                    this.OnPropertyChanged("Divisor");
                }
            }
            get
            {
                // The getter reads the field directly, without the GC.KeepAlive step that the
                // kernel getters use.
                return this.m_divisor;
            }
        }
        /// <summary>
        /// Offset follows the same pattern as Divisor with its own OnOffsetChanged hook. Any double
        /// is accepted, including NaN, which re-fires the notifications on every assignment.
        /// </summary>
        public virtual double Offset
        {
            set
            {
                if (this.m_offset != value)
                {
                    this.m_offset = value;
                    // OnOffsetChanged is called before PropertyChanged, matching the order used by
                    // every setter in this class.
                    this.OnOffsetChanged();
                    this.OnPropertyChanged("Offset");
                }
            }
            get
            {
                return this.m_offset;
            }
        }
        /// <summary>
        /// Toggling this flag goes through OnKernelChanged, so anything that reacts to kernel edits
        /// also reacts when normalisation is switched on or off.
        /// </summary>
        public virtual bool Normalise
        {
            // MarshalAs U1 makes the bool cross interop boundaries as a single byte, zero for
            // false and nonzero for true, rather than the default four-byte form.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Assigning the flag value it already has is ignored, so OnKernelChanged is not
                // called a second time for the same state.
                if (this.m_normalise != value)
                {
                    this.m_normalise = value;
                    this.OnKernelChanged();
                    this.OnPropertyChanged("Normalise");
                }
            }
            // The getter's return value is marshalled the same one-byte way, so both directions
            // agree.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_normalise;
            }
        }
        #endregion

        /// <summary>
        /// This forwards to OnKernelChanged, which has the same effect as the Normalise setter's
        /// own call. A normalise change therefore produces only the kernel reaction, never a
        /// separate one.
        /// </summary>
        protected void OnNormaliseChanged()
        {
            this.OnKernelChanged();
        }

        // Private Data Members
        private List<float> m_kernel;
        /// <summary>
        /// Divisor, offset and normalise start at 0.0, 0.0 and false as field defaults. The first
        /// assignment of any other value raises a notification, while assigning those defaults does
        /// not.
        /// </summary>
        private double m_divisor;
        private double m_offset;
        private bool m_normalise;
    }
}
