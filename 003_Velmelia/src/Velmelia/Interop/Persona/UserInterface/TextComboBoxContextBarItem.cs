using System;
using System.Linq;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A combo box context bar item that allows a string value in the combo box, rather than an item from the combo
    /// box list.
    /// </summary>
    public class TextComboBoxContextBarItem : ComboBoxContextBarItem
    {
        #region Private members

        /// <summary>
        /// The committed text is the text for the currently selected item, only in UI, not in hosted model.
        /// </summary>
        protected string m_committedText = null;

        /// <summary>
        /// The editing text is the text being entered in the combo box at the current time.
        /// </summary>
        protected string m_editingText = null;

        /// <summary>
        /// The apply command, which is triggered when the combo box is closed.
        /// </summary>
        DelegateCommand m_applyCommand = null;

        /// <summary>
        /// The increment command, used to increment the committed text.
        /// </summary>
        DelegateCommand m_incrementCommand = null;

        /// <summary>
        /// The decrement command, used to decrement the committed text.
        /// </summary>
        DelegateCommand m_decrementCommand = null;

        /// <summary>
        /// The highlighted item command, used when one of the items in the dropdown list is highlighted.
        /// </summary>
        DelegateCommand m_highlightedItemCommand = null;
        #endregion

        /// <summary>
        /// The apply and highlighted item commands run the item's hooks.
        /// </summary>
        public TextComboBoxContextBarItem()
        {
            m_applyCommand = new DelegateCommand(OnApplyCommand);
            m_highlightedItemCommand = new DelegateCommand(OnHighlightedItemCommand);
        }

        #region Properties

        /// <summary>
        /// The committed text is the text for the currently selected item in UI, not hosted model.
        /// </summary>
        public virtual string CommittedText
        {
            get
            {
                return m_committedText;
            }
            set
            {
                // String != compares by content, so retyping the same text raises nothing; null
                // and empty count as different values and both trigger the hook.
                if (m_committedText != value)
                {
                    m_committedText = value;
                    // The hook runs before the notification, so an override that itself sets
                    // CommittedText re-enters this setter; the equality check stops the loop once
                    // the value settles.
                    OnCommittedTextChanged();
                    OnPropertyChanged("CommittedText");
                }
            }
        }

        /// <summary>
        /// The editing text is the text being entered in the combo box at the current time.
        /// </summary>
        public virtual string EditingText
        {
            get
            {
                return m_editingText;
            }
            set
            {
                // Content comparison as with CommittedText: only a real change in the typed text
                // runs the hook and notifies.
                if (m_editingText != value)
                {
                    // This field is kept apart from m_committedText, so typing in the box does not
                    // change the committed value until something copies it across.
                    m_editingText = value;
                    // The hook runs before listeners are told, letting an override react to the
                    // new text before the view refreshes.
                    OnEditingTextChanged();
                    OnPropertyChanged("EditingText");
                }
            }
        }

        /// <summary>
        /// The aaply command, which is triggered when the combo bo is closed.
        /// </summary>
        public virtual DelegateCommand ApplyCommand
        {
            get
            {
                return m_applyCommand;
            }
            set
            {
                // Reference comparison: swapping in a different command instance notifies the view
                // so it rebinds, while reassigning the same instance does nothing.
                if (m_applyCommand != value)
                {
                    m_applyCommand = value;
                    OnPropertyChanged("ApplyCommand");
                }
            }
        }

        /// <summary>
        /// The increment command, used to increment the committed text.
        /// </summary>
        public virtual DelegateCommand IncrementCommand
        {
            get
            {
                return m_incrementCommand;
            }
            set
            {
                // Nothing here connects this command to OnIncrementCommand; a derived class has to
                // build a DelegateCommand that calls that hook.
                if (m_incrementCommand != value)
                {
                    m_incrementCommand = value;
                    OnPropertyChanged("IncrementCommand");
                }
            }
        }

        /// <summary>
        /// The decrement command, used to decrement the committed text.
        /// </summary>
        public virtual DelegateCommand DecrementCommand
        {
            get
            {
                return m_decrementCommand;
            }
            set
            {
                // As with IncrementCommand, assigning this property does not route the command to
                // OnDecrementCommand.
                if (m_decrementCommand != value)
                {
                    m_decrementCommand = value;
                    OnPropertyChanged("DecrementCommand");
                }
            }
        }

        /// <summary>
        /// The highlighted item command, used when one of the items in the dropdown list is highlighted.
        /// </summary>
        public virtual DelegateCommand HighlightedItemCommand
        {
            get
            {
                return m_highlightedItemCommand;
            }
            set
            {
                // The parameter passed when this command runs is expected to be the highlighted
                // item, which OnHighlightedItemCommand receives.
                if (m_highlightedItemCommand != value)
                {
                    m_highlightedItemCommand = value;
                    OnPropertyChanged("HighlightedItemCommand");
                }
            }
        }
        #endregion

        #region Virtual members

        /// <summary>
        /// Overridable member: Called when the member variable m_committedText changes value.
        /// </summary>
        protected virtual void OnCommittedTextChanged()
        {
        }

        /// <summary>
        /// Overridable member: Called when the member variable m_editingText changes value.
        /// </summary>
        protected virtual void OnEditingTextChanged()
        {
        }

        /// <summary>
        /// Overridable member: Called when the increment command is raised.
        /// </summary>
        /// <param name="parameter">the command parameter - not used</param>
        protected virtual void OnIncrementCommand(Object parameter)
        {
        }

        /// <summary>
        /// Overridable member: Called when the decrement command is raised.
        /// </summary>
        /// <param name="parameter">the command parameter - not used</param>
        protected virtual void OnDecrementCommand(Object parameter)
        {
        }

        /// <summary>
        /// Overridable member: Called when the highlighted item command is raised.
        /// </summary>
        /// <param name="parameter">the command parameter - the item being highlighted.</param>
        protected virtual void OnHighlightedItemCommand(Object parameter)
        {
        }

        /// <summary>
        /// Overridable member: Called when the apply command is raised.
        /// </summary>
        /// <param name="parameter">the command parameter - not used</param>
        protected virtual void OnApplyCommand(Object parameter)
        {
        }

        #endregion
    }
}
