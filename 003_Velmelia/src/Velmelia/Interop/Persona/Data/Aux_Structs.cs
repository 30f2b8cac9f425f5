/*
 * Holds plain data for detections and label/value pairs. DetectionItem is a mutable holder: an
 * image source, a label, a region flag, a class or group number and an instance index. It raises
 * no change events. LabelValuePair can only be created inside its own assembly. Its label can
 * change later and raises PropertyChanged when it does. Its value is fixed when the pair is
 * created.
 */
using Kernel;
using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A simple structure that holds a single detection
    /// </summary>
    public class DetectionItem
    {
        private RasterImageSource m_source = null;
        public RasterImageSource Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        private string m_label = null;
        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        /// <summary>
        /// Defaults to false, so a new item is not a region until a caller sets it.
        /// </summary>
        private bool m_bIsRegion = false;
        public  bool IsRegion
        {
            get { return m_bIsRegion; }
            set { m_bIsRegion = value; }
        }

        private int m_classOrGroup = 0;
        public int ClassOrGroup
        {
            get { return m_classOrGroup; }
            set { m_classOrGroup = value; }
        }

        private int m_instanceIndex = 0;
        public int InstanceIndex
        {
            get { return m_instanceIndex; }
            set { m_instanceIndex = value; }
        }
    }

    /// <summary>
    /// A label with its associated value
    /// </summary>
    public class LabelValuePair : INotifyPropertyChanged, ILabelValuePair
    {
        /// <summary>
        /// Stores both strings as given. No PropertyChanged is raised, because nothing can be
        /// subscribed yet.
        /// </summary>
        internal LabelValuePair(string label, string value)
        {
            m_label = label;
            m_value = value;
        }

        /// <summary>
        /// Converts the native label to a managed string once, here. The pair keeps only that
        /// string, not the pointer, so later reads of Label never touch native memory.
        /// </summary>
        internal unsafe LabelValuePair(NativeLabelHandle* label, string value)
        {
            m_label = LabelHelpers.ToManagedString(label);
            m_value = value;
        }

        private string m_label = null;
        public virtual string Label
        {
            get { return m_label; }
            set
            {
                // String inequality compares text, so assigning equal text raises no event.
                // Assigning null over a non-null label does raise one.
                if (m_label != value)
                {
                    m_label = value;
                    OnPropertyChanged("Label");
                }
            }
        }

        private string m_value = null;
        /// <summary>
        /// Value has no setter, so it keeps the value passed to the constructor and never raises
        /// PropertyChanged.
        /// </summary>
        public virtual string Value
        {
            get { return m_value; }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Copies the delegate to a local first, so a handler removed after the null check
            // cannot cause a call through null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
