namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Defines the Smudge Model combobox
        /// </summary>
        internal class SmudgeModelComboBoxContextBarItem: ComboBoxContextBarItem
        {
            /// <summary>
            /// Initialises a new instance of the <see cref="SmudgeModelComboBoxContextBarItem"/> class.
            /// </summary>
            public SmudgeModelComboBoxContextBarItem() : base()
            {
                // The minimum width keeps the combobox from shrinking below 100 units when the
                // context bar has little room.
                MinWidth = 100;
            }
        }
    }
}
