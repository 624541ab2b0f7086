using System;
using System.Windows.Input;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    /// <summary>
    /// This class allows delegating the commanding logic to methods passed as parameters,
    /// and enables a View to bind commands to objects that are not part of the element tree.
    /// </summary>
    internal class RelayCommand : ICommand
    {
        #region Constructors

        /// <summary>
        /// Creates a new command that always can execute.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute", Properties.Resources.LogicalExpressionControlViewModel_NullArgument);
            }
            this.execute = execute;
            this.canExecute = canExecute;
        }

        #endregion // Constructors


        #region Fields

        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        #endregion // Fields


        #region Public Methods

        public bool CanExecute(object parameter)
        {
            // A null predicate means the command can always execute.
            return this.canExecute != null ? this.canExecute(parameter) : true;
        }

        public event EventHandler CanExecuteChanged
        {
            // Whether the command can run is checked again whenever WPF suggests a requery, not on
            // demand, so a change of state is only reflected at the next requery.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            this.execute(parameter);
        }

        #endregion // Public Methods
    }
}
