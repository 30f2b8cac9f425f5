using System;
using System.Globalization;
using System.Windows.Data;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// Binds an int to a UnitValue of the configured UnitType, rounding back to int on the way out.
    /// </summary>
    public class IntToUnitValueConverter : IValueConverter
    {
        #region Data members

        private int m_minimum;//!< Minimum value
        private int m_maximum;//!< Maximum value
        private UnitType m_unitType;//!< Units

        #endregion

        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        public IntToUnitValueConverter()
        {
            // Defaults to a 0 to 1 range until Minimum and Maximum are set from markup.
            m_minimum = 0;
            m_maximum = 1;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Type of units for the converted UnitValue to be set to
        /// </summary>
        public UnitType UnitType
        {
            get { return m_unitType; }
            set { m_unitType = value; }
        }

        /// <summary>
        /// Minimum bound value for int
        /// </summary>
        public int Minimum
        {
            get { return m_minimum; }
            set { m_minimum = value; }
        }

        /// <summary>
        /// Maximum bound for int
        /// </summary>
        public int Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; }
        }

        #endregion

        #region IValueConverter Members

        #region Public methods

        /// <summary>
        /// Convert function
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="targetType">Class type that corresponds to value parameter</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Specific culture</param>
        /// <returns>Converted UnitValue object</returns>
        public virtual object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Converting through Int64 accepts any numeric or numeric string input, but values
            // beyond the Int32 range wrap when cast to int.
            return new UnitValue((int)System.Convert.ToInt64(value), m_unitType);
        }

        /// <summary>
        /// Convert back function
        /// </summary>
        /// <param name="value">UnitValue object to convert</param>
        /// <param name="targetType">Class type that corresponds to value parameter</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Specific culture</param>
        /// <returns>Converted int value</returns>
        public virtual object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Rounds to nearest using banker's rounding, so 2.5 gives 2 and 3.5 gives 4.
            object tempReturnObject = (int)Math.Round(((UnitValue)value).ValueNumber);
            GC.KeepAlive(this);
            return tempReturnObject;
        }

        #endregion

        #endregion
    }
}
