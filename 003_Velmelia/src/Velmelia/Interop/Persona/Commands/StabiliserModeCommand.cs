using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets how the current brush tool steadies the stroke; checked while the tool uses this mode.
    /// </summary>
    internal abstract class StabiliserModeCommand : Command
    {
        public enum Mode
        {
            EMA,
            String,
            Average,
        }

        private readonly Mode m_mode;

        protected StabiliserModeCommand(Mode mode)
        {
            m_mode = mode;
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
                tool.StabiliserMode = (int)m_mode;
                UpdateIsChecked();
            }
            GC.KeepAlive(this);
        }

        protected override bool? ValidateIsChecked()
        {
            Tool tool = Tool.Current;
            return tool != null && tool.StabiliserMode == (int)m_mode;
        }
    }
}
