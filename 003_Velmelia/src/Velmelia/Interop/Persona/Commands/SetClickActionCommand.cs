using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets what a click of the current selection tool selects; checked while the tool does so.
    /// </summary>
    public abstract class SetClickActionCommand : Command
    {
        private readonly Tool.SelectionClickAction m_action;

        protected SetClickActionCommand(Tool.SelectionClickAction action)
        {
            m_action = action;
        }

        public override bool IsCheckable => true;

        public override bool CanExecute(object parameter)
        {
            return Tool.Current != null;
        }

        public override void Execute(object parameter)
        {
            Tool tool = Tool.Current;
            if (tool != null)
            {
                tool.ClickAction = m_action;
                UpdateIsChecked();
            }
            GC.KeepAlive(this);
        }

        protected override bool? ValidateIsChecked()
        {
            Tool tool = Tool.Current;
            return tool != null && tool.ClickAction == m_action;
        }
    }
}
