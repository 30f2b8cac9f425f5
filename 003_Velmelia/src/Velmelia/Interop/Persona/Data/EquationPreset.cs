/*
 * Holds a title, numeric id, enabled flag and image-set name for one equation preset, and raises
 * PropertyChanged through a hand-written event. The constructors set the title, id and flag, using
 * uint.MaxValue as the id when none is given. SetUID and SetImage change the id and image later.
 * ToString returns the title, so a bound list shows each preset by its title.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class EquationPreset : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler m_propertyChanged;

        private bool m_isEnabled;

        private uint m_uid;

        private string m_title;

        private string m_imageSetName;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks this instance, so concurrent add and remove calls cannot lose a
            // handler while the delegate is being recombined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        public virtual uint UID => m_uid;

        public virtual bool IsEnabled => m_isEnabled;

        public virtual string Image => m_imageSetName;

        public virtual string Title => m_title;

        /// <summary>
        /// The signed uid is cast to uint, so -1 becomes 4294967295, the same uint.MaxValue the
        /// other constructors store. The image name stays null until SetImage is called.
        /// </summary>
        public EquationPreset(string sTitle, int uid, [MarshalAs(UnmanagedType.U1)] bool isEnabled)
        {
            m_isEnabled = isEnabled;
            m_uid = (uint)uid;
            m_title = sTitle;
        }

        public EquationPreset(string sTitle)
        {
            m_isEnabled = false;
            m_uid = uint.MaxValue;
            m_title = sTitle;
        }

        public EquationPreset()
        {
            m_isEnabled = false;
            m_uid = uint.MaxValue;
            m_title = "-";
        }

        public void SetUID(uint uid)
        {
            m_uid = uid;
        }

        public void SetImage(string imageSetName)
        {
            m_imageSetName = imageSetName;
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            this.m_propertyChanged?.Invoke(value0, value1);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return m_title;
        }
    }
}
