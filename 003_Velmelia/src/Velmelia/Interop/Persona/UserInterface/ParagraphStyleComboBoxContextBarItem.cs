
namespace Velmelia.Interop.Persona.UserInterface
{
    public class ParagraphStyleComboBoxContextBarItem : StyleComboBoxContextBarItem
    {
        private double m_width = default(double);
        /// <summary>
        /// The width of the list of styles within the combo box.
        /// </summary>
        public virtual double Width
        {
            get { return this.m_width; }
            set
            {
                // Change notification fires only when the width actually differs, so assigning the
                // same value raises no "Width" event.
                if (this.m_width != value)
                {
                    this.m_width = value;
                    this.OnPropertyChanged("Width");
                }
            }
        }

        private bool m_resizeToFit = default(bool);
        /// <summary>
        /// True to resize the drop down list of paragraph styles to fit the width of the combo box.
        /// </summary>
        public virtual bool ResizeToFit
        {
            get { return this.m_resizeToFit; }
            set
            {
                // Setting the same flag again is a no-op and raises no "ResizeToFit" event, so
                // listeners see real changes only.
                if (this.m_resizeToFit != value)
                {
                    this.m_resizeToFit = value;
                    this.OnPropertyChanged("ResizeToFit");
                }
            }
        }
    }
}
