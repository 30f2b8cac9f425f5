/*
 * Holds a label and a value. The label can be changed, and each change is reported to
 * INotifyPropertyChanged listeners. The value is set once by the internal constructor and is only
 * read afterwards. A label change goes from the setter through OnPropertyChanged to
 * raise_PropertyChanged, which calls the handlers added by the synchronized accessors.
 */
using System;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    public class LabelValueItem:System.ComponentModel.INotifyPropertyChanged, ILabelValuePair
    {
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        private string m_label;
        private UnitValue m_value;
        public virtual string Label
        {
            get
            {
                return m_label;
            }
            set
            {
                // A change is raised only when the label really differs: null to null and "A" to
                // "A" are skipped, while null to "A" or "A" to null are stored and reported.
                if (m_label != null ? !m_label.Equals(value) : (value != null))
                {
                    m_label = value;
                    OnPropertyChanged("Label");
                }
            }
        }
        public virtual UnitValue Value
        {
            get
            {
                return m_value;
            }
        }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
                // cannot lose a handler. Removing the last handler leaves the field null.
                propertyChangedHandler=(System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedHandler, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler=(System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedHandler, value);
                System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Reading the field once keeps a concurrent removal from emptying it between the null
            // test and the call.
            var handler=propertyChangedHandler;
            if(handler!=null)
            {
                handler.Invoke(value0, value1);
            }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// The fields are assigned directly, so construction raises no change event.
        /// </summary>
        internal LabelValueItem(string label, UnitValue value)
        {
            m_label=label;
            m_value=value;
        }
    }
}
