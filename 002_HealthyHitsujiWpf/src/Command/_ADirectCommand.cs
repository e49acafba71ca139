/*
 * Implements WPF ICommand by forwarding CanExecute and Execute to two public delegate fields,
 * which a subclass or caller fills in.
 */
using System;
using System.Windows.Input;

namespace HealthyHitsujiWpf.Command
{
    public class _ADirectCommand : ICommand
    {
        public delegate bool CanExecuteDelegate(object parameter);
        public CanExecuteDelegate canExecuteDelegate_;

        public Action<object> executeDelegate_;

        public bool CanExecute(object parameter)
        {
            if (canExecuteDelegate_ != null)
            {
                return canExecuteDelegate_(parameter);
            }
            // With no predicate set, the command reports itself as not executable, so a bound
            // control stays disabled.
            return false;
        }

        public event EventHandler CanExecuteChanged;


        public void Execute(object parameter)
        {
            // When no action is assigned, Execute does nothing.
            if (executeDelegate_ != null)
            {
                executeDelegate_(parameter);
            }
        }
    }
}
