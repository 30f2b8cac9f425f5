/*
 * Holds the options for a timelapse video export: the offered codec and size lists, the chosen
 * codec and size, frame timing and several boolean switches. VideoCodec and ExportTimelapseSize
 * are value holders set once in their constructors, and the data source keeps one selected
 * instance of each. Every settable property compares the new value with its backing field, stores
 * it, then calls OnPropertyChanged with the property's name, so setting an identical value again
 * raises no notification. IsAvailable, Codecs and Sizes have no setter.
 */
using System;
using System.Collections.Generic;


#pragma warning disable SA1402 // FileMayOnlyContainASingleClass

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Name and ID are fixed at construction; the getters are virtual, so a subclass can return
    /// other values without touching the private fields.
    /// </summary>
    public class VideoCodec
    {
        public VideoCodec(string name, int id)
        {
            m_name = name;
            m_id = id;
        }

        public virtual string Name
        {
            get
            {
                return m_name;
            }
        }

        public virtual int ID
        {
            get
            {
                return m_id;
            }
        }

        private string m_name;
        private int m_id;
    }

    /// <summary>
    /// Pairs a size type with its text; both are read-only after construction.
    /// </summary>
    public class ExportTimelapseSize
    {
        public ExportTimelapseSize(ExportTimelapseSizeType type, string text)
        {
            m_type = type;
            m_text = text;
        }

        public virtual ExportTimelapseSizeType Type
        {
            get
            {
                return m_type;
            }
        }

        public virtual string Text
        {
            get
            {
                return m_text;
            }
        }

        private ExportTimelapseSizeType m_type;
        private string m_text;
    }

    public class ExportTimelapseDataSource : DataSource
    {
        public virtual bool IsAvailable
        {
            get
            {
                return m_isAvailable;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so a caller that adds or removes items changes the data
        /// source's own list, and no change notification is raised.
        /// </summary>
        public virtual List<VideoCodec> Codecs
        {
            get
            {
                return m_codecs;
            }
        }

        public virtual VideoCodec Codec
        {
            get
            {
                return m_codec;
            }
            set
            {
                // Comparison is by reference because VideoCodec does not override equality; a new
                // instance with the same name and ID still counts as a change and raises Codec.
                if (m_codec != value)
                {
                    m_codec = value;
                    OnPropertyChanged("Codec");
                }
            }
        }

        public virtual float MillisecondsPerFrame
        {
            get
            {
                return m_millisecondsPerFrame;
            }
            set
            {
                // float.Equals is used instead of !=. With NaN, != is always true and would notify
                // on every set, while Equals treats NaN as equal to NaN. 0f and -0f also compare
                // equal, so switching from one to the other stores nothing.
                if (!m_millisecondsPerFrame.Equals(value))
                {
                    m_millisecondsPerFrame = value;
                    OnPropertyChanged("MillisecondsPerFrame");
                }
            }
        }

        public virtual bool ShouldZoomToChanges
        {
            get
            {
                return m_shouldZoomToChanges;
            }
            set
            {
                if (m_shouldZoomToChanges != value)
                {
                    m_shouldZoomToChanges = value;
                    OnPropertyChanged("ShouldZoomToChanges");
                }
            }
        }

        public virtual bool UseSmoothTransitions
        {
            get
            {
                return m_useSmoothTransitions;
            }
            set
            {
                if (m_useSmoothTransitions != value)
                {
                    m_useSmoothTransitions = value;
                    OnPropertyChanged("UseSmoothTransitions");
                }
            }
        }

        public virtual bool UseAlternativeFutures
        {
            get
            {
                return m_useAlternativeFutures;
            }
            set
            {
                if (m_useAlternativeFutures != value)
                {
                    m_useAlternativeFutures = value;
                    OnPropertyChanged("UseAlternativeFutures");
                }
            }
        }

        /// <summary>
        /// No range check: 0 or negative values are stored and announced like any other.
        /// </summary>
        public virtual int SmoothTransitionFramesPerSecond
        {
            get
            {
                return m_smoothTransitionFramesPerSecond;
            }
            set
            {
                if (m_smoothTransitionFramesPerSecond != value)
                {
                    m_smoothTransitionFramesPerSecond = value;
                    OnPropertyChanged("SmoothTransitionFramesPerSecond");
                }
            }
        }

        public virtual bool UseCrossFade
        {
            get
            {
                return m_useCrossFade;
            }
            set
            {
                if (m_useCrossFade != value)
                {
                    m_useCrossFade = value;
                    OnPropertyChanged("UseCrossFade");
                }
            }
        }

        public virtual List<ExportTimelapseSize> Sizes
        {
            get
            {
                return m_sizes;
            }
        }

        public virtual ExportTimelapseSize Size
        {
            get
            {
                return m_size;
            }
            set
            {
                // Same reference test as Codec: an equal-looking ExportTimelapseSize that is a
                // different object replaces the selection and notifies.
                if (m_size != value)
                {
                    m_size = value;
                    OnPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// Fields start at their defaults (false, null for the lists and selections, 0 for the
        /// numbers) until something assigns them.
        /// </summary>
        private bool m_isAvailable;
        private List<VideoCodec> m_codecs;
        private VideoCodec m_codec;
        private float m_millisecondsPerFrame;
        private bool m_shouldZoomToChanges;
        private bool m_useSmoothTransitions;
        private bool m_useAlternativeFutures;
        private int m_smoothTransitionFramesPerSecond;
        private bool m_useCrossFade;
        private List<ExportTimelapseSize> m_sizes;
        private ExportTimelapseSize m_size;
    }
}
