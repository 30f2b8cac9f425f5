using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets one mode of the current tool (read and written through the given accessors); checked
    /// while the tool is in that mode.
    /// </summary>
    public abstract class ToolModeCommand : Command
    {
        private readonly int m_mode;
        private readonly Func<Tool, int> m_getMode;
        private readonly Action<Tool, int> m_setMode;

        protected ToolModeCommand(int mode, Func<Tool, int> getMode, Action<Tool, int> setMode)
        {
            m_mode = mode;
            m_getMode = getMode;
            m_setMode = setMode;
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
                m_setMode(tool, m_mode);
                UpdateIsChecked();
            }
            GC.KeepAlive(this);
        }

        protected override bool? ValidateIsChecked()
        {
            Tool tool = Tool.Current;
            return tool != null && m_getMode(tool) == m_mode;
        }
    }
}
