/*
 * Wraps a uint tag and an int value in a text command, with the value set to -1 when only a tag is
 * given.
 */
using System.Windows;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
    public class TypographyItemCommand : TextCommand
    {
        private uint m_tag;
        private int m_value;

        public TypographyItemCommand(uint tag)
        {
            m_tag = tag;
            m_value = -1;
        }

        public TypographyItemCommand(uint tag, int value)
        {
            m_tag = tag;
            m_value = value;
        }

        /// <summary>
        /// Validation ignores tag and value, so the command is always executable and never checked.
        /// </summary>
        protected override bool? ValidateIsChecked()
        {
            SetCanExecute(true);
            return false;
        }
    }
}
