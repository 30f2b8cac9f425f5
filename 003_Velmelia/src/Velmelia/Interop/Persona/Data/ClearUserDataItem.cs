/*
 * Holds one entry of a checkable list: a label, checked and enabled flags, an optional
 * confirmation prompt and a callback taking an object. Checked, Enabled and ResetConfirmation
 * raise PropertyChanged, but only when the new value differs from the stored one. Text and Action
 * are stored silently. Constructors write the fields directly, so building an item raises no
 * events.
 */
using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class ClearUserDataItem : INotifyPropertyChanged
    {
        private string m_text;             // User Visible text in the module list
        private bool m_checked;            // Whether the module should be checked
        private bool m_enabled;            // Whether the module should be shown in gray text
        private string m_resetConfirmation; // The confirmation prompt for this item
        private Action<object> m_action;   // The function to run when this module's execution stage is called

        public ClearUserDataItem(string text,
                                Action<object> action,
                                bool @checked,
                                bool enabled,
                                string resetConfirmation)
        {
            m_text = text;
            m_action = action;
            m_checked = @checked;
            m_enabled = enabled;
            m_resetConfirmation = resetConfirmation;
        }

        /// <summary>
        /// The shorter overloads fill in defaults: confirmation "" here, then enabled true, then
        /// checked false, as the parameters drop away.
        /// </summary>
        public ClearUserDataItem(string text,
                                Action<object> action,
                                bool @checked,
                                bool enabled)
        {
            m_text = text;
            m_action = action;
            m_checked = @checked;
            m_enabled = enabled;
            m_resetConfirmation = "";
        }

        public ClearUserDataItem(string text,
                                Action<object> action,
                                bool @checked)
        {
            m_text = text;
            m_action = action;
            m_checked = @checked;
            m_enabled = true;
            m_resetConfirmation = "";
        }

        public ClearUserDataItem(string text,
                                Action<object> action)
        {
            m_text = text;
            m_action = action;
            m_checked = false;
            m_enabled = true;
            m_resetConfirmation = "";
        }

        /// <summary>
        /// Virtual, so a subclass can override the event accessors. OnPropertyChanged raises it
        /// with the property's name.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual string Text
        {
            get
            {
                return this.m_text;
            }
            // Changing Text raises no PropertyChanged, so views bound to it are not told of the
            // change.
            set
            {
                this.m_text = value;
            }
        }

        public virtual bool Checked
        {
            get
            {
                return this.m_checked;
            }
            set
            {
                // Setting the value it already holds is a no-op. For example, true to true raises
                // nothing, while false to true raises one "Checked" event.
                if (m_checked.Equals(value) == false)
                {
                    this.m_checked = value;
                    this.OnPropertyChanged("Checked");
                }
            }
        }

        public virtual bool Enabled
        {
            get
            {
                return this.m_enabled;
            }
            set
            {
                if (m_enabled.Equals(value) == false)
                {
                    this.m_enabled = value;
                    this.OnPropertyChanged("Enabled");
                }
            }
        }

        public virtual string ResetConfirmation
        {
            get
            {
                return this.m_resetConfirmation;
            }
            set
            {
                // object.Equals accepts null on either side. Null to null raises nothing, while
                // null to "" counts as a change and raises an event.
                if (object.Equals(this.m_resetConfirmation, value) == false)
                {
                    this.m_resetConfirmation = value;
                    this.OnPropertyChanged("ResetConfirmation");
                }
            }
        }

        public virtual Action<object> Action
        {
            get
            {
                return this.m_action;
            }
            // Like Text, a new callback is stored without notification.
            set
            {
                this.m_action = value;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The name passed in must match the property's name exactly, or listeners keyed on
            // that name will not react.
            PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
            // The null-conditional call skips raising when no handler is subscribed.
            this.PropertyChanged?.Invoke(this, args);
        }
    }
}
