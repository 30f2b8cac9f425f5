/*
 * A view model for one text-frame column, holding its index, width, gutter, unit settings and
 * owning columns table, and raising PropertyChanged for bindable changes. Width and gutter changes
 * go through SetWidth and SetGutter, which carry whether the change came from the user. A user
 * write runs the change hook even when the same instance is assigned again. Disposal disposes the
 * width and gutter values and drops the parent reference.
 */
using System;
using System.ComponentModel;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.Commands;
using System.Runtime.InteropServices;


namespace Velmelia.Interop.Persona.Data
{
    public partial class TextFrameColumnViewModel : INotifyPropertyChanged, IDisposable
    {
        #region Event Handlers

        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        #endregion
        
        
        #region Event Dispatchers

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler event_handler = this.PropertyChanged;
            if (event_handler != null)
                event_handler(value0, value1);
        }
        
        #endregion
        
        
        #region Event Invokers
        
        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        #endregion
        
        
        #region Construction

        public TextFrameColumnViewModel()
        {
        }
        
        #endregion
        
        private void dispose_PartCompleteObject()
        {
            // Each unit value is disposed and its field cleared, so a second disposal finds nulls
            // and does nothing more.
            UnitValue width = m_width;
            if (width != null)
                width.Dispose();
            m_width = null;
            UnitValue gutter = m_gutter;
            if (gutter != null)
                gutter.Dispose();
            m_gutter = null;
            // The parent reference is dropped but the parent itself is not disposed here.
            m_parent = null;
        }
        

        private Velmelia.Interop.Persona.Units.UnitType m_unitType;
        private Velmelia.Interop.Persona.Units.UnitValueConverter m_unitConverter;
        private ColumnsTableReflectedItem m_parent;
        private UnitValue m_width;
        private UnitValue m_gutter;
        private int m_index;
        private double m_unitPrecision;

        public virtual int Index
        {
            get { return m_index; }
            // Changing the index raises no notification.
            set { m_index = value; }
        }

        public virtual double UnitPrecision
        {
            get { return m_unitPrecision; }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so neither
                // repeat assignment notifies.
                if (!m_unitPrecision.Equals(value))
                {
                    m_unitPrecision = value;
                    OnPropertyChanged("UnitPrecision");
                }
            }
        }

        public virtual UnitType UnitType
        {
            get { return m_unitType; }
            set
            {
                if (m_unitType != value)
                {
                    m_unitType = value;
                    OnPropertyChanged("UnitType");
                }
            }
        }

        public virtual UnitValueConverter UnitConverter
        {
            get { return m_unitConverter; }
            set
            {
                // Because object.Equals is used, a converter that overrides Equals suppresses the
                // notification for a distinct but equal instance.
                if (!Equals(m_unitConverter, value))
                {
                    m_unitConverter = value;
                    OnPropertyChanged("UnitConverter");
                }
            }
        }

        public virtual ColumnsTableReflectedItem Parent
        {
            get { return m_parent; }
            set
            {
                if (m_parent != value)
                {
                    m_parent = value;
                    OnPropertyChanged("Parent");
                }
            }
        }

        public virtual UnitValue Width
        {
            get { return m_width; }
            set { SetWidth(value, true); }
        }

        public void SetWidth(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            // Assigning the same UnitValue instance with user true skips the field write and the
            // Width notification but still calls OnWidthChanged(true). With user false it does
            // nothing. A new instance runs both the hook and the notification.
            if (!ReferenceEquals(m_width, value))
            {
                // The previous width is not disposed here; only disposal releases the value held
                // at that moment.
                m_width = value;
                OnWidthChanged(user);
                OnPropertyChanged("Width");
            }
            else if (user)
            {
                OnWidthChanged(user);
            }
        }

        public virtual UnitValue Gutter
        {
            get { return m_gutter; }
            set { SetGutter(value, true); }
        }

        public void SetGutter(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            // Follows the same rules as SetWidth: a new instance runs the hook and the
            // notification, while the same instance runs only the hook, and only when user is
            // true.
            if (!ReferenceEquals(m_gutter, value))
            {
                m_gutter = value;
                OnGutterChanged(user);
                OnPropertyChanged("Gutter");
            }
            else if (user)
            {
                OnGutterChanged(user);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path releases members; with false nothing is done.
            if (disposing)
                dispose_PartCompleteObject();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
