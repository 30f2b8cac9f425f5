/*
 * Holds the Astro Stretch panel's settings: four Double amounts, a stretch method and three bool
 * switches, each kept in a private field behind a property. Every setter ignores a value equal to
 * the stored one. Otherwise it stores the value, runs the matching On...Changed hook and raises
 * OnPropertyChanged with the property's name, so only real changes reach listeners. Method is the
 * one property that is not virtual and that raises its notification before running its hook.
 */
using System;
using Velmelia.Interop.Persona;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Astro Stretch
    /// </summary>
    public partial class AstroStretchToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The live flag is passed unchanged to the base class, and no field is set here, so every
        /// setting starts at its type default: 0.0, false, or the default AstroStretchMethod value.
        /// </summary>
        public AstroStretchToolPanelDataSource(bool live) : base(live) { }

        private Double m_strength;
        /// <summary>
        /// strength - How much stretch to apply, the higher the value the more stretch
        /// </summary>
        public virtual Double Strength
        {
            get { return m_strength; }
            set
            {
                // Comparison uses Double !=, so setting 0.5 twice stores and notifies once. NaN
                // never equals itself, so assigning NaN fires the hook and notification on every
                // set.
                if (value != m_strength)
                {
                    m_strength = value;
                    // The hook runs before the property-changed notification, so its work is
                    // finished before listeners are told about the new Strength.
                    OnStrengthChanged();
                    OnPropertyChanged("Strength");
                }
            }
        }
        
        private Double m_contrast;
        /// <summary>
        /// contrast - How much contrast to apply, the higher the value the more contrast
        /// </summary>
        public virtual Double Contrast
        {
            get { return m_contrast; }
            set
            {
                if (value != m_contrast)
                {
                    m_contrast = value;
                    OnContrastChanged();
                    OnPropertyChanged("Contrast");
                }
            }
        }
        
        private Double m_compression;
        /// <summary>
        /// compression - How much to compress the stars
        /// </summary>
        public virtual Double Compression
        {
            get { return m_compression; }
            set
            {
                if (value != m_compression)
                {
                    m_compression = value;
                    OnCompressionChanged();
                    OnPropertyChanged("Compression");
                }
            }
        }
        
        private Double m_colour;
        /// <summary>
        /// colour - How much colour saturation to add or remove
        /// </summary>
        public virtual Double Colour
        {
            get { return m_colour; }
            set
            {
                if (value != m_colour)
                {
                    m_colour = value;
                    OnColourChanged();
                    OnPropertyChanged("Colour");
                }
            }
        }
        
        private AstroStretchMethod m_method;
        /// <summary>
        /// method - Stretch method to use
        /// </summary>
        public AstroStretchMethod Method
        {
            get { return m_method; }
            set
            {
                if (value != m_method)
                {
                    m_method = value;
                    // Unlike the other setters, listeners are notified first and OnMethodChanged
                    // runs afterwards, so a handler reacting to "Method" runs before the hook
                    // does.
                    OnPropertyChanged("Method");
                    OnMethodChanged();
                }
            }
        }

        private bool m_hdr;
        /// <summary>
        /// hdr - HDR (High Dynamic Range) stretch
        /// </summary>
        public virtual bool HDR
        {
            // MarshalAs U1 makes interop callers see this bool as a single byte, both as the
            // getter's return value and as the setter's parameter. The same pair is on
            // RemoveBackground and NeutraliseBackgroundColourCast.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_hdr; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value != m_hdr)
                {
                    m_hdr = value;
                    OnHDRChanged();
                    OnPropertyChanged("HDR");
                }
            }
        }

        private bool m_removeBackground;
        /// <summary>
        /// RemoveBackground - Remove Background
        /// </summary>
        public virtual bool RemoveBackground
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_removeBackground; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value != m_removeBackground)
                {
                    m_removeBackground = value;
                    OnRemoveBackgroundChanged();
                    OnPropertyChanged("RemoveBackground");
                }
            }
        }

        private bool m_neutraliseBackgroundColourCast;
        /// <summary>
        /// NeutraliseBackgroundColourCast - Neutralise Background Colour Cast
        /// </summary>
        public virtual bool NeutraliseBackgroundColourCast
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_neutraliseBackgroundColourCast; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value != m_neutraliseBackgroundColourCast)
                {
                    m_neutraliseBackgroundColourCast = value;
                    OnNeutraliseBackgroundColourCastChanged();
                    OnPropertyChanged("NeutraliseBackgroundColourCast");
                }
            }
        }
        
    }
}
