using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// A command for targeting where inserts occur
    /// </summary>
    public abstract class InsertTargetCommand : Command
    {
        /// <summary>
        /// Insertion mode set by the command
        /// </summary>
        protected InsertionMode m_mode;

        /// <summary>
        /// Constructor for the InsertTargetCommand
        /// </summary>
        /// <param name="mode">Insertion mode</param>
        public InsertTargetCommand(InsertionMode mode)
        {
            // Each subclass fixes one insertion mode through its constructor. The mode never
            // changes afterwards.
            m_mode = mode;
        }

        /// <summary>
        /// True if the command can execute
        /// </summary>
        /// <param name="parameter">parameter</param>
        /// <returns>True if the command can execute</returns>
        public override bool CanExecute(object parameter)
        {
            // Enabled only while a document is open, whatever the mode.
            return this.GetCurrentDocument() != null;
        }

        /// <summary>
        /// Returns trus as this command can be checked
        /// </summary>
        public override bool IsCheckable
        {
            // Checkable so that the menu can mark which insertion mode is active.
            get { return true; }
        }
    }

    /// <summary>
    /// Command for setting the command to be default
    /// </summary>
    public class InsertTargetDefaultCommand : InsertTargetCommand
    {
        /// <summary>
        /// Constructor for the InsertTargetDefaultCommand. 
        /// </summary>
        public InsertTargetDefaultCommand() 
            : base(InsertionMode.Default)
        {
        }
    }

    /// <summary>
    /// Command for setting the command to be BehindAll
    /// </summary>
    public class InsertTargetBehindCommand : InsertTargetCommand
    {
        /// <summary>
        /// Constructor for the InsertTargetBehindCommand
        /// </summary>
        public InsertTargetBehindCommand()
            : base(InsertionMode.BehindAll)
        {
        }
    }

    /// <summary>
    /// Command for setting the command to be TopOfLayer
    /// </summary>
    public class InsertTargetTopCommand : InsertTargetCommand
    {
        /// <summary>
        /// Constructor for the InsertTargetTopCommand
        /// </summary>
        public InsertTargetTopCommand()
            : base(InsertionMode.TopOfLayer)
        {
        }
    }
    /// <summary>
    /// Command for setting the command to be Inside group/compound path
    /// </summary>
    public class InsertTargetInsideCommand : InsertTargetCommand
    {
        /// <summary>
        /// Constructor for the InsertTargetInsideCommand
        /// </summary>
        public InsertTargetInsideCommand()
            : base(InsertionMode.Inside)
        {
        }
    }
}
