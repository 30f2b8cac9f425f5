/*
 * Adds a HasSlider flag to the unit editor context bar item. The flag is on by default and raises
 * a property-change notification only when its value changes.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    public class UnitEditorEditableSliderContextBarItem : UnitEditorContextBarItem
    {
        bool m_hasSlider = true;

        public UnitEditorEditableSliderContextBarItem() : base()
        {
        }

        public virtual bool HasSlider
        {
            get { return m_hasSlider; }
            set
            {
                // Skipping equal assignments means setting the same value again sends no HasSlider
                // notification.
                if (m_hasSlider != value)
                {
                    m_hasSlider = value;

                    OnPropertyChanged("HasSlider");
                }
            }
        }
    }
}
