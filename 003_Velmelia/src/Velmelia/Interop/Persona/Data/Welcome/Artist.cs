/*
 * Holds one artist's display data for binding: a name, a description, two image paths, a link and
 * a list of sample pages. Each settable property compares the incoming value with the stored one
 * and raises PropertyChanged under its own name only when they differ, so assigning an equal value
 * is silent. SamplePages exposes only the list reference with no setter, and adding or removing
 * pages raises no notification.
 */
using System.ComponentModel;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data.Welcome
{
    public class Artist : INotifyPropertyChanged
    {
        private string m_name;
        private string m_description;
        private string m_backgroundImagePath;
        private string m_artistImagePath;
        private string m_linkUrl;
        private List<SamplePage> m_samplePages;

        /// <summary>
        /// The constructor assigns fields directly, so no PropertyChanged events fire during
        /// construction.
        /// </summary>
        public Artist(string name, string description, string backgroundImagePath, string artistImagePath, string linkUrl)
        {
            m_name = name;
            m_description = description;
            m_backgroundImagePath = backgroundImagePath;
            m_artistImagePath = artistImagePath;
            m_linkUrl = linkUrl;

            // The list starts empty and is never null, so pages can be added right after
            // construction.
            m_samplePages = new List<SamplePage>();
        }

        public virtual string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                // String != compares contents, so assigning "Ann" over "Ann" raises nothing, while
                // null over "Ann" raises a change.
                if (m_name != value)
                {
                    m_name = value;
                    // The event name must match the property name exactly for bound views to
                    // refresh.
                    OnPropertyChanged("Name");
                }
            }
        }

        public virtual string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                if (m_description != value)
                {
                    m_description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public virtual string BackgroundImagePath
        {
            get
            {
                return m_backgroundImagePath;
            }
            set
            {
                if (m_backgroundImagePath != value)
                {
                    m_backgroundImagePath = value;
                    OnPropertyChanged("BackgroundImagePath");
                }
            }
        }

        public virtual string ArtistImagePath
        {
            get
            {
                return m_artistImagePath;
            }
            set
            {
                if (m_artistImagePath != value)
                {
                    m_artistImagePath = value;
                    OnPropertyChanged("ArtistImagePath");
                }
            }
        }

        public virtual string LinkUrl
        {
            get
            {
                return m_linkUrl;
            }
            set
            {
                // The same equality guard as the other setters applies; an equal link raises no
                // event.
                if (m_linkUrl != value)
                {
                    m_linkUrl = value;
                    OnPropertyChanged("LinkUrl");
                }
            }
        }

        public virtual List<SamplePage> SamplePages
        {
            get
            {
                return m_samplePages;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local means a subscriber removed after the null check
            // cannot cause a null reference on the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
