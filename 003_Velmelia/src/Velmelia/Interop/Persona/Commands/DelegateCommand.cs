using System;
using System.Windows.Input;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// A command whose work and whose availability are given as delegates by its owner.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> m_execute;
        private readonly Predicate<object> m_canExecute;

        /// <summary>
        /// Creates a command that can always run.
        /// </summary>
        public DelegateCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Creates a command that runs <paramref name="execute"/> while <paramref name="canExecute"/> allows it.
        /// </summary>
        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));

            m_execute = execute;
            m_canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return m_canExecute == null || m_canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            m_execute(parameter);
        }

        /// <summary>
        /// Tells the bound controls to ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
