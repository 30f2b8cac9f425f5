using System;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Sets whether the selection brush adds to or takes from the selection; checked while the
    /// current tool paints in this mode.
    /// </summary>
    internal abstract class RasterSelectionBrushModeCommand : Command
    {
        public enum Mode
        {
            Add,
            Subtract,
        }

        private readonly Mode m_mode;

        protected RasterSelectionBrushModeCommand(Mode mode)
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
                tool.SelectionBrushMode = (int)m_mode;
                UpdateIsChecked();
            }
            GC.KeepAlive(this);
        }

        protected override bool? ValidateIsChecked()
        {
            Tool tool = Tool.Current;
            return tool != null && tool.SelectionBrushMode == (int)m_mode;
        }
    }
}
