/*
 * Holds the remove-background tool panel's settings so the user interface can bind to them. Every
 * writable property uses the same setter: compare the new value with the stored one, and only on a
 * change store it, call that property's own On…Changed method, then raise a change notification
 * carrying the property name. Because the property's own method runs first, bound listeners see
 * any state it updates. Assigning an equal value does nothing at all.
 */
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Wrapper class to allow data binding to the underlying data.
    /// </summary>
    public partial class AstroRemoveBackgroundToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// Whether or not to sample back ground color at handle position or the spigot position.
        /// </summary>
        public virtual bool SampleAtHandlePosition
        {
            get
            {
                return m_sampleAtHandlePosition;
            }
            set
            {
                // An equal value returns early, so neither the hook nor the notification fires and
                // bindings are not refreshed.
                if (m_sampleAtHandlePosition != value)
                {
                    m_sampleAtHandlePosition = value;

                    // This runs before the notification below, so anything it updates is already
                    // in place when listeners react.
                    OnSampleAtHandlePositionChanged();
                    // The string must match the property name exactly, because bindings find the
                    // changed property by this name.
                    OnPropertyChanged("SampleAtHandlePosition");
                }
            }
        }

        /// <summary>
        /// The radius of the sample circle.
        /// </summary>
        public virtual Velmelia.Interop.Persona.Units.UnitValue Radius
        {
            get
            {
                return m_radius;
            }
            set
            {
                // Whether two radii count as equal depends on the != operator of UnitValue. If
                // they are equal, nothing is stored and no event fires.
                if (m_radius != value)
                {
                    m_radius = value;

                    OnRadiusChanged();
                    OnPropertyChanged("Radius");
                }
            }
        }

        /// <summary>
        /// This sets/gets a target color. 
        /// </summary>
        public virtual Velmelia.Interop.Persona.Units.UnitValue Grey
        {
            get
            {
                return m_grey;
            }
            set
            {
                // Grey, Red, Green and Blue each follow this pattern with their own hook. Changing
                // one channel does not notify the others.
                if (m_grey != value)
                {
                    m_grey = value;

                    OnGreyChanged();
                    OnPropertyChanged("Grey");
                }
            }
        }

        /// <summary>
        /// This sets/gets a target color. 
        /// </summary>
        public virtual Velmelia.Interop.Persona.Units.UnitValue Red
        {
            get
            {
                return m_red;
            }
            set
            {
                if (m_red != value)
                {
                    m_red = value;

                    OnRedChanged();
                    OnPropertyChanged("Red");
                }
            }
        }

        /// <summary>
        /// This sets/gets a target color. 
        /// </summary>
        public virtual Velmelia.Interop.Persona.Units.UnitValue Green
        {
            get
            {
                return m_green;
            }
            set
            {
                if (m_green != value)
                {
                    m_green = value;

                    OnGreenChanged();
                    OnPropertyChanged("Green");
                }
            }
        }

        /// <summary>
        /// This sets/gets a target color. 
        /// </summary>
        public virtual Velmelia.Interop.Persona.Units.UnitValue Blue
        {
            get
            {
                return m_blue;
            }
            set
            {
                if (m_blue != value)
                {
                    m_blue = value;

                    OnBlueChanged();
                    OnPropertyChanged("Blue");
                }
            }
        }

        /// <summary>
        /// This sets/gets a target level between [0, 100].
        /// </summary>
        public virtual Velmelia.Interop.Persona.Units.UnitValue OutputBlack
        {
            get
            {
                return m_outputBlack;
            }
            set
            {
                if (m_outputBlack != value)
                {
                    m_outputBlack = value;

                    OnOutputBlackChanged();
                    OnPropertyChanged("OutputBlack");
                }
            }
        }

        /// <summary>
        /// Color -> Brightness(0), Color -> Greyscale (1) Luminosity -> Greyscale(2)
        /// </summary>
        public virtual int Method
        {
            get
            {
                return m_method;
            }
            set
            {
                // Any int is stored as given. The setter does not check it against the three codes
                // in the summary.
                if (m_method != value)
                {
                    m_method = value;

                    OnMethodChanged();
                    OnPropertyChanged("Method");
                }
            }
        }

        /// <summary>
        /// Read-only, with no setter, so this class's setters never raise a notification for it.
        /// </summary>
        public virtual bool IsAutoMode
        {
            get
            {
                return m_isAutoMode;
            }
        }

        /// <summary>
        /// Until their first set, the UnitValue fields hold their type's default. m_method starts
        /// at 0, which by the summary on Method is Color -&gt; Brightness.
        /// </summary>
        private bool m_sampleAtHandlePosition = false;
        private Velmelia.Interop.Persona.Units.UnitValue m_radius;
        private Velmelia.Interop.Persona.Units.UnitValue m_grey;
        private Velmelia.Interop.Persona.Units.UnitValue m_red;
        private Velmelia.Interop.Persona.Units.UnitValue m_green;
        private Velmelia.Interop.Persona.Units.UnitValue m_blue;
        private Velmelia.Interop.Persona.Units.UnitValue m_outputBlack;
        private int m_method;
        private bool m_isAutoMode = false;
    }
}
