using System;
using System.Globalization;
using System.Windows.Input;

namespace Velmelia.Windows.Data
{
    /// <summary>
    /// A command whose work is given as a delegate that takes the command parameter as a T.
    /// A parameter of another type is converted to T (a bound "True" becomes true); a null
    /// parameter gives T's default.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> m_execute;

        public DelegateCommand(Action<T> execute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
            m_execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            m_execute(ToParameter(parameter));
        }

        private static T ToParameter(object parameter)
        {
            if (parameter == null)
            {
                return default(T);
            }
            if (parameter is T value)
            {
                return value;
            }
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum && parameter is string name)
            {
                return (T)Enum.Parse(type, name);
            }
            return (T)Convert.ChangeType(parameter, type, CultureInfo.InvariantCulture);
        }
    }
}
