/*
 * ICommand that runs an Action<object>. It can always execute, and it does not use
 * CommandManager, so it also runs outside WPF.
 */
using System;
using System.Windows.Input;

namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
