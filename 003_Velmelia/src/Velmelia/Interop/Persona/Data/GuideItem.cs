/*
 * Holds one editable guide entry: a current value, its lower and upper bounds, a fixed index and a
 * flag for whether its text is being edited. Each settable property stores a new value and raises
 * PropertyChanged only when the value actually changes, so bound listeners are notified once per
 * real change and never for reassigning the same value.
 */
using System;
using Velmelia.Interop.Persona.Units;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class GuideItem : INotifyPropertyChanged
    {
        UnitValue m_Value;
        int m_Index;
        UnitValue m_Min;
        UnitValue m_Max;
        bool m_isTextEditing;
        bool m_mouseWheelEnabled;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual UnitValue UnitValue
        {
            get { return m_Value; }
            set
            {
                // The static object.Equals treats two nulls as equal and handles a null on either
                // side, so assigning null twice raises nothing.
                if (!Equals(m_Value, value))
                {
                    m_Value = value;
                    OnPropertyChanged("UnitValue");
                }
            }
        }

        /// <summary>
        /// Read-only after construction; no setter raises a change for it.
        /// </summary>
        public virtual int Index => m_Index;

        /// <summary>
        /// Min and Max are stored as given; setting them does not check them against each other or
        /// adjust UnitValue.
        /// </summary>
        public virtual UnitValue Min
        {
            get { return m_Min; }
            set
            {
                if (!Equals(m_Min, value))
                {
                    m_Min = value;
                    OnPropertyChanged("Min");
                }
            }
        }

        public virtual UnitValue Max
        {
            get { return m_Max; }
            set
            {
                if (!Equals(m_Max, value))
                {
                    m_Max = value;
                    OnPropertyChanged("Max");
                }
            }
        }

        public virtual bool IsTextEditing
        {
            get { return m_isTextEditing; }
            set
            {
                if (m_isTextEditing != value)
                {
                    m_isTextEditing = value;
                    OnPropertyChanged("IsTextEditing");
                }
            }
        }

        /// <summary>
        /// Fields are assigned directly here, so construction raises no PropertyChanged events.
        /// </summary>
        public GuideItem(UnitValue _Value, int Index, UnitValue _Min, UnitValue _Max)
        {
            m_Value = _Value;
            m_Index = Index;
            m_Min = _Min;
            m_Max = _Max;
            m_isTextEditing = false;
            m_mouseWheelEnabled = false;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The name passed in must match the property's real name, or bound listeners will not
            // refresh.
            PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
            raise_PropertyChanged(this, args);

        }
    }
}
