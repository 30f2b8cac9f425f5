using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the dialog that chooses a colour profile to assign to a document or convert it to:
    /// the colour format and profile chosen, the conversion's black point compensation and
    /// rendering intent, and the name on the dialog's OK button.
    /// </summary>
    public partial class ProfileChooserDataSource : DataSource
    {
        private string m_okButtonName;
        private ColourProfile m_currentProfile;
        private RasterFormat? m_currentFormat;
        private bool m_blackPointCompensation;
        private int m_renderingIntent;

        public ProfileChooserDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public string OKButtonName
        {
            get { return m_okButtonName; }
            set
            {
                if (m_okButtonName != value)
                {
                    m_okButtonName = value;
                    OnPropertyChanged("OKButtonName");
                }
            }
        }

        public ColourProfile CurrentProfile
        {
            get { return m_currentProfile; }
            set
            {
                if (m_currentProfile != value)
                {
                    m_currentProfile = value;
                    OnPropertyChanged("CurrentProfile");
                }
            }
        }

        /// <summary>
        /// Null until a format is given; the dialog reads it only after initialising.
        /// </summary>
        public RasterFormat? CurrentFormat
        {
            get { return m_currentFormat; }
            set
            {
                if (m_currentFormat != value)
                {
                    m_currentFormat = value;
                    OnPropertyChanged("CurrentFormat");
                }
            }
        }

        public bool BlackPointCompensation
        {
            get { return m_blackPointCompensation; }
            set
            {
                if (m_blackPointCompensation != value)
                {
                    m_blackPointCompensation = value;
                    OnPropertyChanged("BlackPointCompensation");
                }
            }
        }

        /// <summary>
        /// The rendering intent as the number of RenderingIntentEnum.
        /// </summary>
        public int RenderingIntent
        {
            get { return m_renderingIntent; }
            set
            {
                if (m_renderingIntent != value)
                {
                    m_renderingIntent = value;
                    OnPropertyChanged("RenderingIntent");
                }
            }
        }

        /// <summary>
        /// Assigning: the choice starts at the given format and profile.
        /// </summary>
        public void InitialiseWithProfile(RasterFormat format, ColourProfile profile)
        {
            CurrentFormat = format;
            CurrentProfile = profile;
        }

        /// <summary>
        /// Converting: the choice starts at the given format and at the profile that the given
        /// profiles hold for it.
        /// </summary>
        public void Initialise(RasterFormat format, ColourProfiles profiles)
        {
            CurrentFormat = format;
            CurrentProfile = GetProfileForFormat(format, profiles);
        }
    }
}
