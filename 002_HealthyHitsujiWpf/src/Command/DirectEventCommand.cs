/*
 * Packs the can-execute predicate and execute action given to its constructor into the base
 * command, so a view event can call view-model methods directly.
 */
using System;

namespace HealthyHitsujiWpf.Command
{
    //主にXAMLのイベントトリガー用に利用する
    public class DirectEventCommand : _ADirectCommand
    {
        private DirectEventCommand() 
        {
            // The parameterless constructor only throws, pointing callers to the two-argument one.
            throw new Exception("２個の引数をもつコンストラクタを利用してください");
        }

        public DirectEventCommand(CanExecuteDelegate canExecuteDelegate, Action<object> executeDelegate)
        {
            canExecuteDelegate_ = canExecuteDelegate;
            executeDelegate_ = executeDelegate;
        }
    }
}
