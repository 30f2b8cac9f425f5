/*
 * Describes one table column: a width, the WPF GridUnitType that sets how that width is measured,
 * and whether the user may resize the column. Each setter stores the value and raises a
 * property-changed notification only when it differs from the current one.
 */
namespace Velmelia.Interop.Persona
{
    using System.Runtime.InteropServices;

    public class TableColumnReflectedItem : LabelReflectedItem
    {
        // Fields
        private System.Windows.GridUnitType m_widthType;
        private double m_width;
        private bool m_userResizable;

        // Properties
        public virtual System.Windows.GridUnitType WidthType
        {
            get
            {
                return m_widthType;
            }

            set
            {
                // The enum is boxed and compared by value, so reassigning the same unit type
                // raises no notification.
                if (!object.Equals((object)value, m_widthType))
                {
                    m_widthType = value;
                    OnPropertyChanged("WidthType");
                }
            }
        }

        public virtual double Width
        {
            get
            {
                return m_width;
            }

            set
            {
                // Width and WidthType are stored and notified separately, so changing both gives
                // two notifications, and a listener may see the new value paired with the old unit
                // in between.
                if (!object.Equals((object)value, m_width))
                {
                    m_width = value;
                    OnPropertyChanged("Width");
                }
            }
        }

        public virtual bool UserResizable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_userResizable;
            }

            // As a parameter attribute, U1 marshals the incoming bool as a single byte.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (!object.Equals((object)value, m_userResizable))
                {
                    m_userResizable = value;
                    OnPropertyChanged("UserResizable");
                }
            }
        }
    }
}
