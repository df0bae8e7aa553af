using System;
using System.Windows.Input;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// The priority a command is made with.
    /// </summary>
    public enum Priority
    {
        Normal = 0
    }

    /// <summary>
    /// The kind a command is made with.
    /// </summary>
    public enum RelayCommandType
    {
        Undefined = 0
    }

    /// <summary>
    /// A command that runs an action. CanExecute asks the canExecute function (true without one);
    /// WPF asks again whenever the CommandManager suggests a requery.
    /// </summary>
    public class RelayCommand : RelayCommand<object>
    {
        public RelayCommand(Action execute, Func<bool> canExecute = null, Priority priority = Priority.Normal)
            : base(execute == null ? null : new Action<object>(parameter => execute()), ToPredicate(canExecute), priority)
        {
        }

        /// <summary>
        /// A command whose action gets the command parameter.
        /// </summary>
        public RelayCommand(Action<object> execute, Func<bool> canExecute = null, Priority priority = Priority.Normal)
            : base(execute, ToPredicate(canExecute), priority)
        {
        }

        private static Func<object, bool> ToPredicate(Func<bool> canExecute)
        {
            return canExecute == null ? null : new Func<object, bool>(parameter => canExecute());
        }
    }

    /// <summary>
    /// A command whose action and canExecute get the command parameter as T. A parameter that is
    /// not a T (null, or another type) is passed as default(T).
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null, Priority priority = Priority.Normal)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public RelayCommand(Action<T> execute, RelayCommandType commandType)
            : this(execute)
        {
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (canExecute != null)
                {
                    CommandManager.RequerySuggested += value;
                }
            }
            remove
            {
                if (canExecute != null)
                {
                    CommandManager.RequerySuggested -= value;
                }
            }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(ToParameter(parameter));
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                execute(ToParameter(parameter));
            }
        }

        private static T ToParameter(object parameter)
        {
            return parameter is T value ? value : default(T);
        }
    }
}
