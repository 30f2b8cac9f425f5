/*
 * Holds the colour profile settings and one list of ICC profile items per colour model for a
 * preferences view. The constructor fetches the settings through the service provider, then builds
 * the five lists one after another. If any step throws, it disposes the object before the
 * exception leaves the constructor. After that, the properties are plain accessors with no checks
 * of their own.
 */
using System.Collections.Generic;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using IServiceProvider = Velmelia.Interop.Persona.Services.IServiceProvider;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ColourProfilesPreferencesDataSource : DataSource
    {
        private ColourProfileSettings m_Settings;
        /// <summary>
        /// Each list is built once by the constructor and can later be swapped through its
        /// property. The getter hands back the list itself, so changes a caller makes to it are
        /// seen here.
        /// </summary>
        private List<ColourProfile> m_RGBColourProfiles;
        private List<ColourProfile> m_RGBUColourProfiles;
        private List<ColourProfile> m_CMYKColourProfiles;
        private List<ColourProfile> m_GreyscaleColourProfiles;
        private List<ColourProfile> m_LABColourProfiles;
        
        /// <summary>
        /// Gets/sets the colour profile settings
        /// </summary>
        public virtual ColourProfileSettings Settings
        {
            get { return m_Settings; }
            // Stores whatever is given, null included; nothing else in this class is updated.
            set { m_Settings = value; }
        }

        /// <summary>
        /// Gets/sets the information about the RGB Colour Profiles
        /// </summary>
        public virtual List<ColourProfile> RGBColourProfiles
        {
            get { return m_RGBColourProfiles; }
            set { m_RGBColourProfiles = value; }
        }

        /// <summary>
        /// Gets/sets the information about the RGBU Colour Profiles
        /// </summary>
        public virtual List<ColourProfile> RGBUColourProfiles
        {
            get { return m_RGBUColourProfiles; }
            set { m_RGBUColourProfiles = value; }
        }

        /// <summary>
        /// Gets/sets the information about the CMYK Colour Profiles
        /// </summary>
        public virtual List<ColourProfile> CMYKColourProfiles
        {
            get { return m_CMYKColourProfiles; }
            set { m_CMYKColourProfiles = value; }
        }

        /// <summary>
        /// Gets/sets the information about the Greyscale Colour Profiles
        /// </summary>
        public virtual List<ColourProfile> GreyscaleColourProfiles
        {
            get { return m_GreyscaleColourProfiles; }
            set { m_GreyscaleColourProfiles = value; }
        }

        /// <summary>
        /// Gets/sets the information about the LAB Colour Profiles
        /// </summary>
        public virtual List<ColourProfile> LABColourProfiles
        {
            get { return m_LABColourProfiles; }
            set { m_LABColourProfiles = value; }
        }

        /// <summary>
        /// Creates a new ColourProfilesPreferencesDataSource
        /// </summary>
        public ColourProfilesPreferencesDataSource(IServiceProvider serviceProvider) : base(serviceProvider)
        {
            // Stays false unless every statement in the try block completes. The finally block
            // uses it to tell success from an exception.
            bool autoCommitting = false;
            try
            {
                ISettingsService settingsService = serviceProvider.GetService<ISettingsService>();
                m_Settings = settingsService.GetSettings<ColourProfileSettings>();

                // Each list uses the 8-bit format of its model: Rgba8, Rgbu8, Cmyk8, Lum8 and
                // Lab8. A throw here leaves the later lists unset.
                m_RGBColourProfiles = GetICCProfileItemsForFormat(Raster.Format.Rgba8);
                
                m_RGBUColourProfiles = GetICCProfileItemsForFormat(Raster.Format.Rgbu8);
                
                m_CMYKColourProfiles = GetICCProfileItemsForFormat(Raster.Format.Cmyk8);
                
                m_GreyscaleColourProfiles = GetICCProfileItemsForFormat(Raster.Format.Lum8);
                
                m_LABColourProfiles = GetICCProfileItemsForFormat(Raster.Format.Lab8);

                autoCommitting = true;
            }
            finally
            {
                if (!autoCommitting)
                {
                    // Reached only on failure. The exception is not caught, so it still reaches
                    // the caller after disposal.
                    Dispose(true);
                }
            }
        }
    }
}
