using System;

namespace Dalrovio.Core
{
    /// <summary>
    /// Command that runs an action and ignores its parameter. A null canExecute means the command
    /// can always run.
    /// </summary>
    public class SimpleCommand : SimpleCommand<object>
    {
        public SimpleCommand(Action execute, Func<bool> canExecute)
            : base(parameter => execute(), canExecute == null ? null : new Func<object, bool>(parameter => canExecute()))
        {
        }
    }
}
