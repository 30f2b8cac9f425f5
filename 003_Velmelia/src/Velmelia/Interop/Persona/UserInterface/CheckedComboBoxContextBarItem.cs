using System.Windows;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A combo box context bar item that allows multiple values to be checked; this is typically used for text styles
    /// that can be bold, italic, bold and italic, or regular.
    /// </summary>
    public class CheckedComboBoxContextBarItem : ComboBoxContextBarItem
    {
        #region CheckedComboItem

        /// <summary>
        /// Special case of Item where the item has a check mark next to it on the dropdown list and clicking on the item
        /// modifies the IsChecked value of the object.
        /// </summary>
        public class CheckedComboItem : ComboBoxContextBarItem.Item
        {
            /// <summary>
            /// The check combo item that is the parent of this item.
            /// </summary>
            private CheckedComboBoxContextBarItem m_parent = null;

            /// <summary>
            /// Indicates whether the item is being constructed. We use this to avoid raising dynamic events when the
            /// object is first constructed.
            /// </summary>
            private bool m_init = true;

            /// <summary>
            /// Overridden member: Called when the property IsChecked changes.
            /// </summary>
            protected override void OnIsCheckedChanged()
            {
                // Only changes made after construction reach the parent; m_init starts true and
                // nothing shown clears it, so a derived item must set it false once its initial
                // IsChecked is in place.
                if (m_init == false)
                {
                    // m_parent is dereferenced here without a check, so an item must have its
                    // parent assigned before it leaves the init state.
                    m_parent.OnCheckChanged(this);
                }
            }
        };

        #endregion

        #region Methods

        /// <summary>
        /// Overridable member: Called when one of the items in the check combo changes value.
        /// </summary>
        /// <param name="item">the item that has changed</param>
        public virtual void OnCheckChanged(CheckedComboItem item)
        {
        }

        #endregion
    }
}
