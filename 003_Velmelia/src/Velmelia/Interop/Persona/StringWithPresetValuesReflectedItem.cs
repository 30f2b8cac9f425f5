using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Represents a reflected item that is a string with a pre-defined set of preset values.
    /// </summary>
    public class StringWithPresetValuesReflectedItem : StringReflectedItem
    {
        /// <summary>
        /// May be null until assigned; applying a preset then fails when the list is enumerated.
        /// </summary>
        private List<StringReflectedItemItem> m_presetValues;
        /// <summary>
        /// Nothing shown assigns this or the apply command, so both getters return null unless a
        /// derived type sets them.
        /// </summary>
        private ICommand m_highlightItemCommand;
        private ICommand m_applyCommand;

        /// <summary>
        /// Gets or sets a collection of the preset values for this item.
        /// </summary>
        public virtual List<StringReflectedItemItem> PresetValues
        {
            get { return m_presetValues; }
            set
            {
                // Raises the change notification only when a different list reference is assigned;
                // changing items inside the same list raises nothing.
                if (m_presetValues != value)
                {
                    m_presetValues = value;
                    OnPropertyChanged("PresetValues");
                }
            }
        }

        /// <summary>
        /// Gets the command to be executed when a preset value is highlighted.
        /// </summary>
        public virtual ICommand HighlightedItemCommand { get { return m_highlightItemCommand; } }

        /// <summary>
        /// Gets the command to be executed when the preset value is applied.
        /// </summary>
        public virtual ICommand ApplyCommand { get { return m_applyCommand; } }

        /// <summary>
        /// Method that is invoked when the apply command is executed.
        /// </summary>
        /// <param name="parameter">The parameter that was supplied when the command was executed.
        /// This will typically be either the event arguments or specific item that was passed.</param>
        protected virtual void OnApplyCommand(Object parameter)
        {
            // Get the preset value that has been highlighted.
            StringReflectedItemItem presetValue = parameter as StringReflectedItemItem;

            // Check whether the preset value is not null and that it is enabled.
            if (presetValue != null && presetValue.IsEnabled == true)
            {
                // Set the value of this reflected item to be that of the preset value's name.
                SetValue(presetValue.Name, true);

                // Loop through all the preset values and uncheck the ones that are not the value chosen
                foreach (StringReflectedItemItem item in PresetValues)
                {
                    // Check if the item is not the one which has been highlighted
                    if (item != presetValue)
                        item.SetIsChecked(false, false);
                }
            }

            // Keeps this object reachable until the method ends, so it is not collected or
            // finalized while the apply logic still runs, even when no preset was applied.
            GC.KeepAlive(this);
        }
    }
}
