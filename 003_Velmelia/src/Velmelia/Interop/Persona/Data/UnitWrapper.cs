using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    #region UnitWrapper
    /// <summary>
    /// Contextbar List item wrapper for a unit editable slider context bar.
    /// </summary>
    public class UnitWrapper
    {
        private string text;
        /// <summary>
        /// Left at the default UnitType value until set; the setters raise no change notification.
        /// </summary>
        private UnitType unitType;

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public virtual string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Gets or sets the unit type.
        /// </summary>
        public virtual UnitType UnitType
        {
            get { return unitType; }
            set { unitType = value; }
        }
    }
    #endregion

}
